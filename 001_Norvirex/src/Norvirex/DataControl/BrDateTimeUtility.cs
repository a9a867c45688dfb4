using System;
using System.Xml;

namespace Norvirex.DataControl
{
    /// <summary>
    /// provides the ability to deserialize and serialize date values based on XML Schema time zones that
    /// indicate the time formatting rules for a particular country. 
    /// <see cref="https://msdn.microsoft.com/en-us/library/system.xml.xmlconvert.todatetimeoffset%28v=vs.110%29.aspx#Anchor_6" />
    /// </summary>
    internal static class BrDateTimeUtility
    {
        /// <summary>
        /// parse to valid DateTime whether object has utcoffset information.
        /// </summary>
        /// <param name="dateString">Value string to convert e.g. "2017-01-01T00:00:00+09:00"</param>
        /// <returns>Date value for String</returns>
        /// <example>
        /// <code>
        /// var dateString = "2017-01-01T00:00:00+09:00";
        /// var date = ParseToValidDateTime(dateString);
        /// </code>
        /// </example>
        internal static DateTime ParseToValidDateTime(string dateString)
        {
            // This throws FormatException on a malformed string; callers catch it and return null.
            DateTimeOffset dateOffset = XmlConvert.ToDateTimeOffset(dateString);
            DateTime date = dateOffset.LocalDateTime;
            // A zero offset is treated as having no offset, so an explicit "Z" or "+00:00" is
            // handled the same way.
            if (dateOffset.Offset == TimeSpan.Zero)
            {
                // if there is no information to any offset value, remove system's timeoffset.
                var offset = TimeZoneInfo.Local.GetUtcOffset(dateOffset);
                // LocalDateTime already added the system offset, so subtracting it gives the
                // wall-clock value as written. For example, "2017-01-01T00:00:00Z" on a +09:00
                // system becomes 09:00 local, then 00:00.
                date = date.Subtract(offset);
            }
            return date;
        }
    }
}
