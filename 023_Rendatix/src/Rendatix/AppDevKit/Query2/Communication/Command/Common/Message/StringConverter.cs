using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Rendatix.AppDevKit.Query2.Communication.Command.Common.Message
{
  /// <summary>
  /// String converter from byte array to string.
  /// </summary>
  public class StringConverter
  {
    /// <summary>
    /// Holds 96 entries indexed from 0xA0, so every byte from 0xA0 to 0xFF has one entry.
    /// </summary>
    private static byte[] tblRoman8 { get; } =
    {
          0x20,0xc0,0xc2,0xc8,0xca,0xcb,0xce,0xcf, 0xb4,0x60,0x88,0xa8,0x98,0xd9,0xdb,0xa3,
          0xaf,0xdd,0xfd,0xb0,0xc7,0xe7,0xd1,0xf1, 0xa1,0xbf,0xa4,0xa3,0xa5,0xa7,0x83,0xa2,
          0xe2,0xea,0xf4,0xfb,0xe1,0xe9,0xf3,0xfa, 0xe0,0xe8,0xf2,0xf9,0xe4,0xeb,0xf6,0xfc,
          0xc5,0xee,0xd8,0xc6,0xe5,0xed,0xf8,0xe6, 0xc4,0xec,0xd6,0xdc,0xc9,0xef,0xdf,0xd4,
          0xc1,0xc3,0xe3,0xd0,0xf0,0xcd,0xcc,0xd3, 0xd2,0xd5,0xf5,0x8a,0x9a,0xda,0x9f,0xff,
          0xde,0xfe,0xb7,0xb5,0xb6,0xbe,0x96,0xbc, 0xbd,0xaa,0xba,0xab,0x95,0xbb,0xb1,0x20
      };

    /// <summary>
    /// convert from byte array(roman8) to string. because roman8 not included dot net core
    /// implementation, we original implement of converter.
    /// </summary>
    /// <param name="data">want to convert data</param>
    /// <returns>converted string</returns>
    public string ConvertFromRoman8(byte[] data)
    {
      // Control bytes 0 to 31 become a space, bytes below 0xA0 are kept as they are, and bytes
      // 0xA0 and above are replaced from the table. For example 0xA1 becomes the table entry at
      // index 1.
      byte[] tmp = data.Select((b) => b <= 31 ? (byte)32 : (b < 0xA0 ? b : tblRoman8[b - 0xA0])).ToArray();

      // the table gives Windows-1252 codes
      return Encoding.GetEncoding(1252).GetString(tmp, 0, tmp.Count());
    }

    /// <summary>
    /// Convert from byte array to string.
    /// </summary>
    /// <param name="data">raw data</param>
    /// <param name="charset">convert encoding</param>
    /// <returns>executed string</returns>
    public string? ConvertToString(IEnumerable<byte> data, DeviceCharset charset)
    {
      if (charset == DeviceCharset.CODEPAGE_ROMAN8)
      {
        // Roman8 takes this path before any Encoding lookup, because ToEncoding would map it to
        // UTF-8.
        return this.ConvertFromRoman8(data.ToArray());
      }
      else
      {
        // Gives null when the charset has no encoding. The input sequence is walked twice, once
        // for ToArray and once for Count.
        return charset.ToEncoding()?.GetString(data.ToArray(), 0, data.Count());
      }
    }
  }
}
