/*
 * Reads the first attribute of a given type from the field behind an enum value by reflection;
 * values with no named field, such as undefined numbers, end in the catch and give null.
 */
using System;
using System.Linq;

namespace LorbeDor.Common.Attributes
{
    public static class AttributeHelper
    {
        public static TAttribute GetAttribute<TAttribute>(this Enum value) where TAttribute : Attribute
        {
            try
            {
                return value.GetType()
                    .GetField(value.ToString())
                    .GetCustomAttributes(typeof(TAttribute), false)
                    .OfType<TAttribute>()
                    .FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }
    }
}
