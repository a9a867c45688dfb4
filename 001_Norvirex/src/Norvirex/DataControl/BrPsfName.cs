/*
 * Holds the name attribute shared by print-schema elements and offers it as a plain string, as an
 * enum value through a conversion table, or as a one-key JSON object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
	public class BrPsfName : BrXmlBase, IStringName, IBrCapsBase
	{
		[XmlAttribute("name")]
		public string name { get; set; }

		public string getNameString()
		{
			return name;
		}

		public T getNameEnum<T>(T[] enumValues, T defaultValue, Dictionary<T, string> conversionTable) where T : struct, IFormattable, IComparable
		{
			return BrTool.ConvertStringToEnum<T>(enumValues, defaultValue, name, conversionTable);
		}

		public virtual BrJsonObject toJsonObject()
		{
			BrJsonObject jsonObj = new BrJsonObject();

			jsonObj.put(jsonKey("name", null, false), name);

			// Returns null when nothing was added to the object.
			return jsonObj.Length > 0 ? jsonObj : null;
		}
	}
}
