namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    /// <summary>
    /// How an SDK device is reached.
    /// </summary>
    public enum ConnectionType
    {
        IPv4Network,
        USB,
    }
}
