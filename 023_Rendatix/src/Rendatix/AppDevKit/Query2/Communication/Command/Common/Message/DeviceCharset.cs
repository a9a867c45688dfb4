using System;
using System.Text;

namespace Rendatix.AppDevKit.Query2.Communication.Command.Common.Message
{
  /// <summary>
  /// Device's Charset.
  /// </summary>
  public enum DeviceCharset
  {
    /// <summary>
    /// Roman8 is the only value here that is not among the small numbers used for the other
    /// charsets; StringConverter decodes it with its own table.
    /// </summary>
    CODEPAGE_ROMAN8 = 2004,
    CHARASET_ISO88592 = 5,
    CHARASET_ISO88599 = 12,
    CHARASET_ISO88595 = 8,
    CHARASET_SHIFTJIS = 17,
    CHARASET_UTF8 = 106,
    Unknown = -1,
  }

  /// <summary>
  /// The helper class of converting from Charset value to valid enum value.
  /// </summary>
  public static class DeviceCharsetHelper
  {
    /// <summary>
    /// Convert from raw DeviceCharset integer to enum definition.
    /// </summary>
    /// <param name="deviceCharset">enum value of int retrieved from TAG_ID_CHARSET</param>
    /// <returns>converted enum value.</returns>
    public static DeviceCharset Change(int? deviceCharset)
    {
      if (deviceCharset.HasValue)
      {
        // invalid value return unknown
        return Enum.IsDefined(typeof(DeviceCharset), deviceCharset.Value) ? (DeviceCharset)deviceCharset.Value : DeviceCharset.Unknown;
      }
      else
      {
        return DeviceCharset.Unknown;
      }
    }

    /// <summary>
    /// Convert from device charset to encoding.
    /// </summary>
    /// <param name="self">device charset</param>
    /// <returns>instance of encoding corresponding to charset</returns>
    public static Encoding? ToEncoding(this DeviceCharset self)
    {
      switch (self)
      {
        case DeviceCharset.CHARASET_SHIFTJIS:
          return Encoding.GetEncoding("Shift_JIS");
        case DeviceCharset.CHARASET_ISO88592:
          return Encoding.GetEncoding("ISO-8859-2");
        case DeviceCharset.CHARASET_ISO88595:
          return Encoding.GetEncoding("ISO-8859-5");
        case DeviceCharset.CHARASET_ISO88599:
          return Encoding.GetEncoding("ISO-8859-9");
        case DeviceCharset.CHARASET_UTF8:
          return Encoding.UTF8;
        // Roman8 gets UTF-8 here, so callers that go through ToEncoding do not get the table-based
        // conversion that StringConverter applies.
        case DeviceCharset.CODEPAGE_ROMAN8: // HP's embed charset,
          return Encoding.UTF8; // default...
        default:
          // Unknown has no encoding and gives null, so callers must check for null before
          // decoding.
          return null;
      }
    }
  }
}
