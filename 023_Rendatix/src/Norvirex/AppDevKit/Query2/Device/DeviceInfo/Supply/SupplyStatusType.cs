namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
  /// <summary>
  /// Type of status for supply.
  /// </summary>
  public enum SuppliesStatusType
  {
    /// <summary>
    /// Zero is offline rather than a default value; Unknown is minus one.
    /// </summary>
    Offline = 0,
    Ready = 1,
    NearEmpty = 2,
    Empty = 3,
    NoCartridge = 4,
    Empty_Warning = 5,
    Toner_Ended = 6,
    CartridgeError = 7,
    Unknown = -1
  }
}
