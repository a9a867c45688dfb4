namespace Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF
{
  /// <summary>
  /// I/F for bror ipaddress class.
  /// </summary>
  public interface IBrIPAddress
  {
    /// <summary>
    /// Check whether the instance is loopback or not.
    /// </summary>
    /// <returns>true:loopback, false is not loopback.</returns>
    bool IsLoopback();

    /// <summary>
    /// Check whether the instance is internetwork or not.
    /// </summary>
    /// <returns>true:internetwork, false is not internetwork.</returns>
    bool IsInternetwork();

    /// <summary>
    /// get string of the ipaddress.
    /// </summary>
    /// <returns>string data of the ipaddress.</returns>
    string GetIPAddressString();
  }
}
