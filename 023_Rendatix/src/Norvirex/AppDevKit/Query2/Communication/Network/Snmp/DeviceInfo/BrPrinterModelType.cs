namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo
{
  /// <summary>
  /// MFP printer model type.
  /// </summary>
  public enum BrPrinterModelType
  {
    /// <summary>
    /// Minus one stands for a value that has not been set; the other numbers are type codes read
    /// from the device.
    /// </summary>
    UNDEFINED = -1,
    OTHER_MODEL = 2,
    PRINT_LED = 3,
    PRINT_LASER = 4,
    PRINT_INKJET = 12,
    PRINT_ES = 17
  }
}
