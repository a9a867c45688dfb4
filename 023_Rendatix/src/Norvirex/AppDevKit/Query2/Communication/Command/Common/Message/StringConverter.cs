/*
 * Decodes bytes received from a device into .NET strings according to its DeviceCharset.
 * ConvertToString sends Roman8 data through ConvertFromRoman8, which rewrites each byte through
 * tblRoman8 and decodes the result as code page 1252. Every other charset is decoded with the
 * Encoding that ToEncoding returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.Communication.Command.Common.Message
{
    public class StringConverter
    {
        public string ConvertFromRoman8(Byte[] data)
        {
            var byteArray = data.Select(b =>
            {
                // Every control byte from 0x00 to 0x1F, including NUL, tab and line breaks,
                // becomes a space, so the byte count stays the same.
                if (b <= 0x1f)
                {
                    return (byte)' ';
                }
                else
                {
                    // Bytes from 0x20 to 0x9F pass through unchanged; bytes from 0xA0 to 0xFF
                    // index the table, e.g. 0xA5 reads tblRoman8[5].
                    return (b < 0xa0) ? b : tblRoman8[b - 0xa0];
                }
            }).ToArray();
            // The table gives Windows-1252 codes, so the remapped bytes are decoded as code page 1252.
            return System.Text.Encoding.GetEncoding(1252).GetString(byteArray, 0, byteArray.Count());
        }

        public string ConvertToString(IEnumerable<byte> data, DeviceCharset charset)
        {
            // The charset must be one that ToEncoding maps to an encoding; for Unknown it returns
            // null.
            if (charset != DeviceCharset.CODEPAGE_ROMAN8)
            {
                return charset.ToEncoding().GetString(data.ToArray(), 0, data.Count());
            }
            else
            {
                return ConvertFromRoman8(data.ToArray());
            }
        }

        /// <summary>
        /// Indexed by byte minus 0xA0; its 96 entries cover 0xA0 through 0xFF, so no byte value can
        /// index past the end.
        /// </summary>
        private static byte[] tblRoman8 { get; } = new byte[] {
            0x20,0xc0,0xc2,0xc8,0xca,0xcb,0xce,0xcf,
            0xb4,0x60,0x88,0xa8,0x98,0xd9,0xdb,0xa3,
            0xaf,0xdd,0xfd,0xb0,0xc7,0xe7,0xd1,0xf1,
            0xa1,0xbf,0xa4,0xa3,0xa5,0xa7,0x83,0xa2,
            0xe2,0xea,0xf4,0xfb,0xe1,0xe9,0xf3,0xfa,
            0xe0,0xe8,0xf2,0xf9,0xe4,0xeb,0xf6,0xfc,
            0xc5,0xee,0xd8,0xc6,0xe5,0xed,0xf8,0xe6,
            0xc4,0xec,0xd6,0xdc,0xc9,0xef,0xdf,0xd4,
            0xc1,0xc3,0xe3,0xd0,0xf0,0xcd,0xcc,0xd3,
            0xd2,0xd5,0xf5,0x8a,0x9a,0xda,0x9f,0xff,
            0xde,0xfe,0xb7,0xb5,0xb6,0xbe,0x96,0xbc,
            0xbd,0xaa,0xba,0xab,0x95,0xbb,0xb1,0x20
        };
    }
}
