/*
 * Maps each paper ejection tray value to the name string the device uses for it. It is an
 * extension method, so callers write tray.MibName(). Any tray value without a case below gets
 * null, so callers must check the result before using it as a name.
 */
namespace Norvirex.Common.Device
{
    /**
     @brief AnyBrPaperEjectionTray 拡張処理
     */
    public static class BrPaperEjectionTrayExtention
    {
        /**
         @brief mib名取得
         returns 機種がサポートするmib名
         */
        public static string MibName(this BrPaperEjectionTray tray)
        {
            // Starts as null and stays null for any unlisted tray, since the switch has no default
            // case.
            string ret = null;
            switch (tray)
            {
                case BrPaperEjectionTray.Auto:
                    ret = "auto";
                    break;

                case BrPaperEjectionTray.Tray1:
                    ret = "tray-1";
                    break;

                case BrPaperEjectionTray.Mailbox1:
                    ret = "mailbox-1";
                    break;

                case BrPaperEjectionTray.Mailbox2:
                    ret = "mailbox-2";
                    break;

                case BrPaperEjectionTray.Mailbox3:
                    ret = "mailbox-3";
                    break;

                case BrPaperEjectionTray.Mailbox4:
                    ret = "mailbox-4";
                    break;

                case BrPaperEjectionTray.Mailbox5:
                    ret = "mailbox-5";
                    break;

                case BrPaperEjectionTray.Mx_Stacker:
                    ret = "MX Stacker";
                    break;

                case BrPaperEjectionTray.Mx_Sorter:
                    ret = "MX Sorter";
                    break;

                case BrPaperEjectionTray.SFL:
                    ret = "SFL";
                    break;
            }

            // For example, Mailbox2 returns "mailbox-2", while an unlisted value returns null.
            return ret;
        }
    }
}
