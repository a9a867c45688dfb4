namespace Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData
{
    /// <summary>
    /// Status codes the library reports itself (not read from a device).
    /// </summary>
    public enum BRDev_StatusCode
    {
        /// <summary>The device did not answer. The number is not in the repo; chosen here.</summary>
        BRDEVKIT_STATUS_OFFLINE = 90001,
    }
}
