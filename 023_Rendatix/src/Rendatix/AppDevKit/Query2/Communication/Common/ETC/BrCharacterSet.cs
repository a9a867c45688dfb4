namespace Norvirex.AppDevKit.Query2.Communication.Common.ETC
{
  /// <summary>
  /// Character set for byte parse.
  /// </summary>
  public enum BrCharacterSet
  {
    /// <summary>
    /// These numbers are the same as the matching DeviceCharset values, so a value can be cast
    /// between the two enums.
    /// </summary>
    Latin2 = 5,
    Cyrillic = 8,
    Latin5 = 12,
    ShiftJIS = 17,
    UTF8 = 106,
    Roman8 = 2004
  }
}
