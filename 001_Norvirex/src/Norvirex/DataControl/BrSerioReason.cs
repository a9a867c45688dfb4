using System.Collections.Generic;

namespace Norvirex.DataControl
{
    /// <summary>
    /// MSW2034_SeriosubSet.h の Serio の定義を移植してきます。
    /// </summary>
    public class BrSerioReasonDetail
    {
        /// <summary>
        /// Status reason codes. UNKNOWN uses -1 so it never matches a code the device sends, and 0
        /// means no error. Low and Empty differ in level: Low still allows printing, while Empty
        /// stops it. Codes must stay unique because valueOf returns the first match.
        /// </summary>
        public static Dictionary<BrReasonDetail, BrSerioReasonDetail> ReasonDetails = new Dictionary<BrReasonDetail, BrSerioReasonDetail>
        {
            {BrReasonDetail.UNKNOWN,               new BrSerioReasonDetail(-1,   BrErrorLv.Error,    "undefind error")},
            /**
             * No Error (IDLE/PRINTING/PROCESSING/SLEEP)
             */
            {BrReasonDetail.NoError,               new BrSerioReasonDetail(0,    BrErrorLv.Normal,   "No Error (IDLE/PRINTING/PROCESSING/SLEEP)")},
            /**
             * Cover Open (CoverOpen+ADFCoverOpen)
             */
            {BrReasonDetail.CoverOpen,             new BrSerioReasonDetail(1,    BrErrorLv.Error,    "Cover Open (CoverOpen+ADFCoverOpen)")},
            /**
             * Paper Jams　(include transport route)
             */
            {BrReasonDetail.PaperJam,              new BrSerioReasonDetail(2,    BrErrorLv.Error,    "Paper Jams　(Includes transport route)")},
            /**
             * Toner/Ink/FixedLiquid Low (CAN printing)
             */
            {BrReasonDetail.Low,                   new BrSerioReasonDetail(3,    BrErrorLv.Warning,  "Toner/Ink/FixedLiquid Low (CAN printing)")},
            /**
             * Replace Toner/Ink/FixedLiquid　(can not printing)
             */
            {BrReasonDetail.Empty,                 new BrSerioReasonDetail(4,    BrErrorLv.Error,    "Replace Toner/Ink/FixedLiquid　(can not printing)")},
            /**
             * Change Drum
             */
            {BrReasonDetail.ChangeDrum,            new BrSerioReasonDetail(5,    BrErrorLv.Warning,  "Change Drum")},
            /**
             * Consumable Warnings(user reparable)
             */
            {BrReasonDetail.WarningUserRepairable, new BrSerioReasonDetail(6,    BrErrorLv.Warning,  "Consumable Warnings(user reparable)")},
            /**
             * Consumable Errors(user reparable)
             */
            {BrReasonDetail.ErrorUserRepairable,   new BrSerioReasonDetail(7,    BrErrorLv.Error,    "Consumable Errors(user reparable)")},
            /**
             * Consumable Warnings(requires Service Engineer)
             */
            {BrReasonDetail.WarningSERepairable,   new BrSerioReasonDetail(8,    BrErrorLv.Warning,  "Consumable Warnings(requires Service Engineer)")},
            /**
             * Consumable Errors(requires Service Engineer)
             */
            {BrReasonDetail.ErrorSERepairable,     new BrSerioReasonDetail(9,    BrErrorLv.Error,    "Consumable Errors(requires Service Engineer)")},
            /**
             * Memory Errors
             */
            {BrReasonDetail.MemoryError,           new BrSerioReasonDetail(10,   BrErrorLv.Error,    "Memory Errors")},
            /**
             * Paper Input Errors　(No Paper, Size Mismatch etc..) 
             */
            {BrReasonDetail.PaperFeedError,        new BrSerioReasonDetail(11,   BrErrorLv.Error,    "Paper Input Errors (No Paper, Size Mismatch etc..) ")},
            /**
             * Paper Output Errors　(about paper ejection)
             */
            {BrReasonDetail.PaperEjectionError,    new BrSerioReasonDetail(12,   BrErrorLv.Error,    "Paper Output Errors (about paper ejection)")},
            /**
             * Installation Error　(about supply empty, for example No Cartridge, Illegal toner, etc..)
             */
            {BrReasonDetail.InstallationError,     new BrSerioReasonDetail(13,   BrErrorLv.Error,    "Installation Error (about supply empty, for example No Cartridge, Illegal toner, etc..)")},
            /**
             * Hardware/Mechanical Errors　(about Services, for example Engine, Hardware)
             */
            {BrReasonDetail.MachineError,          new BrSerioReasonDetail(14,   BrErrorLv.Error,    "Hardware/Mechanical Errors (about Services, for example Engine, Hardware)")},
            /**
             * Miscellaneous Errors　(other errors)
             */
            {BrReasonDetail.MiscellaneousError,    new BrSerioReasonDetail(15,   BrErrorLv.Error,    "Miscellaneous Errors (other errors)")},
        };


        //定数の値。
        private int errorCode;

        private BrErrorLv errorLv;

        private string details;

        /// <summary>
        /// Private, so entries exist only in ReasonDetails.
        /// </summary>
        private BrSerioReasonDetail(int value, BrErrorLv lv, string details)
        {
            errorCode = value;
            errorLv = lv;
            this.details = details;
        }


        //{@link #getErrorCode() エラーコード}を返す。
        //@return 値
        public int getErrorCode()
        {
            return errorCode;
        }


        //エラーレベルを返す。
        //@return 値
        public BrErrorLv getErrorLv()
        {
            return errorLv;
        }


        //詳細を返す。
        //@return 値
        public string getDetails()
        {
            return details;
        }


        //引数で渡された値と同じ値を持つ定数を返します。
        //@param errorCode　値
        //@return 同じ値を持つ定数、見つからなかった場合は UNKNOWN
        public static BrReasonDetail valueOf(int errorCode)
        {
            // Linear search; this is cheap because the table has only a handful of entries.
            foreach (var pair in ReasonDetails) {
                if (pair.Value.getErrorCode() == errorCode) {
                    return pair.Key;
                }
            }

            // Codes outside 0 to 15 map to UNKNOWN, which has Error level, so unknown states are
            // treated as errors.
            return BrReasonDetail.UNKNOWN;
        }
    }
}
