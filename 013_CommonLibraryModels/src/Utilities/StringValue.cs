using System;

namespace CommonLibrary.Models.Utilities
{
	/// <summary>
	/// Text tag of an enum field, read back by EnumExtensions.GetString.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class StringValue : Attribute
	{
		public StringValue(string value)
		{
			Value = value;
		}

		public string Value { get; }
	}
}
