/*
 * Maps each paper feeding tray value to its upper-case device name string, as an extension method.
 * The names differ in form from the ejection tray names: Tray1 gives "TRAY1" here but "tray-1"
 * there.
 */
namespace Norvirex.Common.Device
{
    /**
     @brief AnyBrPaperFeedingTray 拡張処理
     */
    public static class BrPaperFeedingTrayExtention
    {
        /**
         @brief mib名取得
         returns 機種がサポートするmib名
         */
        public static string MibName(this BrPaperFeedingTray tray)
        {
            switch (tray)
            {
                case BrPaperFeedingTray.AutoTray:
                    return "AUTO";

                case BrPaperFeedingTray.MPTray:
                    return "MP TRAY";

                case BrPaperFeedingTray.Tray1:
                    return "TRAY1";

                case BrPaperFeedingTray.Tray2:
                    return "TRAY2";

                case BrPaperFeedingTray.Tray3:
                    return "TRAY3";

                case BrPaperFeedingTray.Tray4:
                    return "TRAY4";

                case BrPaperFeedingTray.Tray5:
                    return "TRAY5";

                // Any unlisted tray value yields null, so callers must check the result before
                // using it.
                default:
                    return null;
            }
        }
    }
}
