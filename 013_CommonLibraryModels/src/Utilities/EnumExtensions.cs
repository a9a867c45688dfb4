/*
 * Maps an enum value to its StringValue attribute text by reflecting on the field that the value's
 * name identifies. GetStringToLower lowercases that result.
 */
using System;
using System.Reflection;

namespace CommonLibrary.Models.Utilities
{
	public static class EnumExtensions
	{
		public static string GetString(this Enum value)
		{
			string output = null;
			Type type = value.GetType();

			FieldInfo methodInfo = type.GetField(value.ToString());
			StringValue[] attrs =
			   methodInfo.GetCustomAttributes(typeof(StringValue),
											   false) as StringValue[];
			// With no attribute, the result stays null, and GetStringToLower passes that null on.
			if (attrs.Length > 0)
			{
				output = attrs[0].Value;
			}

			return output;
		}

		public static string GetStringToLower(this Enum value)
		{
			return value.GetString()?.ToLower();
		}
	}
}
