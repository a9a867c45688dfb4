/*
 * Maps a supply detailed type to the maintenance IDs used to read its level and status. Printer
 * ink colours get a life ID, a legacy ink ID and a status ID. The scanner pickup roller and
 * separation pad get a count ID and a maximum ID. Any other type leaves every ID at UNKOWN. All
 * IDs are set in the constructor and are read-only afterwards.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    /// <summary>
    /// Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply.SuppliesDetailedTypeを指定し、
    /// 旧m-status/u-statusを参照するためのIDとm-status/u-statusと新br-infomaitenanceを参照するための
    /// ステータスIDを保持する為のクラスです。
    /// </summary>
    public class SupplyIdHodler
    {
        /// <summary>
        /// 旧m-status/u-status参照IDを取得します。
        /// </summary>
        public BrInfoMaitenaceID OldRemainningID { get; } = BrInfoMaitenaceID.UNKOWN;

        /// <summary>
        /// 残量&最大残量参照IDを取得します。
        /// </summary>
        public BrInfoMaitenaceID MaxRemainningID { get; } = BrInfoMaitenaceID.UNKOWN;

        /// <summary>
        /// ステータス参照IDを取得します。
        /// </summary>
        public BrInfoMaitenaceID StatusID { get; } = BrInfoMaitenaceID.UNKOWN;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="detailedType"></param>
        public SupplyIdHodler(SuppliesDetailedType detailedType)
        {
            // The type is stored even when it falls through to the default branch, so callers can
            // still tell which supply an all-UNKOWN holder was built for.
            this.DetailedType = detailedType;
            switch (detailedType)
            {
                // Each ink colour sets three IDs and leaves MaxRemainningID at its UNKOWN
                // initializer value.
                case SuppliesDetailedType.Printer_Black_Color_Supply:
                    this.RemainningID = BrInfoMaitenaceID.LIFE_BLACK;
                    this.OldRemainningID = BrInfoMaitenaceID.INK_BLACK;
                    this.StatusID = BrInfoMaitenaceID.BLACK_STATUS;
                    break;

                case SuppliesDetailedType.Printer_Cyan_Color_Supply:
                    this.RemainningID = BrInfoMaitenaceID.LIFE_CYAN;
                    this.OldRemainningID = BrInfoMaitenaceID.INK_CYAN;
                    this.StatusID = BrInfoMaitenaceID.CYAN_STATUS;
                    break;

                case SuppliesDetailedType.Printer_Magenta_Color_Supply:
                    this.RemainningID = BrInfoMaitenaceID.LIFE_MAGENTA;
                    this.OldRemainningID = BrInfoMaitenaceID.INK_MAGENTA;
                    this.StatusID = BrInfoMaitenaceID.MAGENTA_STATUS;
                    break;

                case SuppliesDetailedType.Printer_Yellow_Color_Supply:
                    this.RemainningID = BrInfoMaitenaceID.LIFE_YELLOW;
                    this.OldRemainningID = BrInfoMaitenaceID.INK_YELLOW;
                    this.StatusID = BrInfoMaitenaceID.YELLOW_STATUS;
                    break;

                // Scanner parts carry a counter and its upper bound instead. OldRemainningID and
                // StatusID keep their UNKOWN initializer values.
                case SuppliesDetailedType.Scanner_PickupRoller:
                    this.RemainningID = BrInfoMaitenaceID.PICKUP_ROLLER_CNT;
                    this.MaxRemainningID = BrInfoMaitenaceID.PICKUP_ROLLER_MAX;
                    break;

                case SuppliesDetailedType.Scanner_SeparationPad:
                    this.RemainningID = BrInfoMaitenaceID.SEPARATION_PAD_CNT;
                    this.MaxRemainningID = BrInfoMaitenaceID.SEPARATION_PAD_MAX;
                    break;

                // OldRemainningID and StatusID are already UNKOWN from their initializers, but
                // RemainningID has no initializer. Without this line it would hold
                // default(BrInfoMaitenaceID) instead of UNKOWN.
                default:
                    RemainningID = BrInfoMaitenaceID.UNKOWN;
                    OldRemainningID = BrInfoMaitenaceID.UNKOWN;
                    StatusID = BrInfoMaitenaceID.UNKOWN;
                    break;
            }
        }

        /// <summary>
        /// 詳細SuppliesDetailedTypeを取得します。
        /// </summary>
        public SuppliesDetailedType DetailedType { get; }

        /// <summary>
        /// 残量参照IDを取得します。
        /// </summary>
        public BrInfoMaitenaceID RemainningID { get; }
    }
}
