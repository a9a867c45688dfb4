using Norvirex.AppDevKit.Query2.ETC.EnumExtension;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability
{
    /// <summary>
    /// デバイスの機能情報
    /// </summary>
    public enum DeviceFunctionCapability
    {
        /// <summary>   時 </summary>
        [StringValue("TIMESYNC")]
        TimeSync,

        /// <summary>   ライフページカウント機能 </summary>
        [StringValue("PAGECNTFUNC")]
        LifePageCountFunction,

        /// <summary>   消耗品情報取得の方法 </summary>
        [StringValue("SUPPLYTYPE")]
        SupplyMethodType
    }
}
