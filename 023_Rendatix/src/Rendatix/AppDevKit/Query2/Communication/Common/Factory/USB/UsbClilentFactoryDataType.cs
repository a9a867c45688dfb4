namespace Rendatix.AppDevKit.Query2.Communication.Common.Factory.USB
{
  /// <summary>
  /// OS data type for selecting which communication data for os.
  /// </summary>
  public enum UsbClilentFactoryDataType
  {
    /// <summary>
    /// Selects which Windows path is used to reach a USB device.
    /// </summary>
    Windows_PrinterName,
    Windows_WinUSB
  }
}
