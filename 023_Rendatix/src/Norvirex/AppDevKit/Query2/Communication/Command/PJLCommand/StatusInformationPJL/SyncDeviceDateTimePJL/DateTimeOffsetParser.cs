/*
 * Converts between DateTimeOffset and PJL date-time text, whose offset is written without a colon.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;
using System;
using System.Globalization;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL
{
    public class DateTimeOffsetParser
    {
        private const string PjlDateTimeOffsetFormat = "yyyyMMddHHmmsszzz";

        public DateTimeOffset ParseToDateTimeOffset(string pjlResponse)
        {
            try
            {
                var temp = pjlResponse.Trim('"');
                // The zzz part expects an offset like "+09:00", so a colon is inserted before the
                // last two characters, and a reply ending "+0900" parses as "+09:00".
                return DateTimeOffset.ParseExact(temp.Insert(temp.Length - 2, ":"), PjlDateTimeOffsetFormat, DateTimeFormatInfo.InvariantInfo);
            }
            catch
            {
                // A null reply, one shorter than two characters, or text not matching the format
                // all surface as CommandResponceParseException.
                throw new CommandResponceParseException(GetType());
            }
        }

        public string ParseToStringForPJL(DateTimeOffset date)
        {
            // DINQUIRE DATETIME/DEFAULT DATETIMEで用いる時刻文字列への変換でoffsetのコロンを落とす
            return date.ToString(PjlDateTimeOffsetFormat, DateTimeFormatInfo.InvariantInfo).Replace(":", "");
        }
    }
}
