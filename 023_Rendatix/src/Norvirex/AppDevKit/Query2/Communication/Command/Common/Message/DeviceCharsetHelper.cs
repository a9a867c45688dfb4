/*
 * Turns a charset number reported by a device into the DeviceCharset enum, and that enum into a
 * .NET Encoding. Change takes the raw number, and ToEncoding then picks the encoding.
 * StringConverter uses that encoding to decode device bytes, except for Roman8, which it decodes
 * with its own table.
 */
using System;
using System.Text;

namespace Norvirex.AppDevKit.Query2.Communication.Command.Common.Message
{
    /// <summary>
    /// CharsetCode
    /// </summary>
    public enum DeviceCharset
    {
        CODEPAGE_ROMAN8 = 2004,					///< Roman8
        CHARASET_ISO88592 = 5,                  ///< Latin2
        CHARASET_ISO88599 = 12,                 ///<  Latin5
        CHARASET_ISO88595 = 8,                  ///< Cyrillic
        CHARASET_SHIFTJIS = 17,                 ///< ShiftJis
        CHARASET_UTF8 = 106,					///< UTF-8
        Unknown = -1,
    };

    public static class DeviceCharsetHelper
    {
        public static DeviceCharset Change(int? deviceCharset)
        {
            if (deviceCharset is null)
            {
                return DeviceCharset.Unknown;
            }

            // Enum.IsDefined stops a number the enum lacks from becoming an unnamed enum value.
            // For example, 106 gives CHARASET_UTF8, while 3 gives Unknown.
            if (!Enum.IsDefined(typeof(DeviceCharset), deviceCharset.Value))
            {
                return DeviceCharset.Unknown;
            }

            return (DeviceCharset)deviceCharset.Value;
        }

        /// <summary>
        /// 端末の文字コードをEncodingに変換
        /// </summary>
        public static Encoding ToEncoding(this DeviceCharset self)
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
                // Roman8 shares the UTF-8 result here, but StringConverter.ConvertToString sends
                // Roman8 to its own table and never asks for this case.
                case DeviceCharset.CODEPAGE_ROMAN8:
                    return Encoding.UTF8;

                // Unknown, and any other number cast to the enum, gives null, so a caller must
                // check the result before decoding with it.
                default:
                    return null;
            }
        }
    }
}
