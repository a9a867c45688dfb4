/*
 * Models one option of a print-schema feature read from XML. It carries its name through the base
 * class, device-info selected and alternate attributes, an unqualified constrained attribute, an
 * optional nested resolution list, and scored properties. The static finders look options up by
 * name; BrPsfLists uses findFirstOf to locate the option whose resolution block belongs to a
 * color.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
	public class BrPsfOption : BrPsfName
	{
		/// <summary>
		/// selected and alternate are namespace-qualified attributes in the device-info namespace,
		/// while constrained is read with no namespace.
		/// </summary>
		[XmlAttribute("selected", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/deviceinfoschemakeywords", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public bool bdiSelected { get; set; }

		[XmlAttribute("alternate", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/deviceinfoschemakeywords", Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
		public string bdiAlternate { get; set; }

		[XmlAttribute("constrained")]
		public string constrained { get; set; }

		/// <summary>
		/// A nested Resolution element deserializes as a full BrPsfLists, so feature lists can
		/// appear inside an option.
		/// </summary>
		[XmlElement("Resolution", Namespace = "http://schemas.rendatix.info/mfc/controller/phx/2013/04/deviceinfoschemakeywords")]
		public BrPsfLists bdiResolution { get; set; }

		[XmlElement("ScoredProperty", Namespace = "http://schemas.microsoft.com/windows/2003/08/printing/printschemaframework")]
		public List<BrPsfScoredProperty> psfScoredPropertyList { get; set; }

		public BrConstrained getConstrained()
		{
			return BrConstrainedExtend.nameValueOf(constrained);
		}

		public BrPsfLists getBdiResolution()
		{
			return bdiResolution;
		}

		public List<BrPsfScoredProperty> getPsfScoredPropertyList()
		{
			return psfScoredPropertyList;
		}

		public bool isBdiSelected()
		{
			return bdiSelected;
		}

		private string getBdiAlternate(string defaultValue)
		{
			if (bdiAlternate == null) {
				return defaultValue;
			}
			else {
				return bdiAlternate;
			}
		}

		public string getBdiAlternate()
		{
			return bdiAlternate;
		}

		public T getBdiAlternateEnum<T>(T[] enumValues, T defaultValue, Dictionary<T, string> conversionTable) where T : struct, IFormattable, IComparable
		{
			return BrTool.ConvertStringToEnum<T>(enumValues, defaultValue, bdiAlternate, conversionTable);
		}

		/// <summary>
		/// Returns null, not an empty list, when either the list or the name is null.
		/// </summary>
		static internal List<BrPsfOption> findAll(List<BrPsfOption> list, string name)
		{
			if (list == null || name == null) {
				return null;
			}
			return BrUtility.findAll<BrPsfOption>(list, new BrStringNameChecker<BrPsfOption>(name));
		}

		/// <summary>
		/// Null input, no match and an empty result all give null. Otherwise the earliest match in
		/// the result list is returned.
		/// </summary>
		static internal BrPsfOption findFirstOf(List<BrPsfOption> list, string name)
		{
			if (name == null || list == null) {
				return null;
			}
			List<BrPsfOption> sel = findAll(list, name);
			if (sel == null || sel.Count == 0) {
				return null;
			}
			return sel[0];
		}
	}
}
