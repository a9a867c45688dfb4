using System;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.ETC.EnumExtension
{
    /// <summary>
    /// The text a device uses for an enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            StringValue = value;
        }

        public string StringValue { get; }
    }

    public static class EnumExtension
    {
        /// <summary>
        /// The StringValue of an enum value, or null when it has none.
        /// </summary>
        public static string GetStringValue(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field?.GetCustomAttributes(typeof(StringValueAttribute), false).FirstOrDefault() as StringValueAttribute;
            return attribute?.StringValue;
        }
    }
}
