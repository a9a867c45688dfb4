using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace Norvirex.DataControl
{
    /// <summary>
    /// norvirex data control PsfValue
    /// </summary>
    public class BrPsfValue : BrXmlBase, IXmlSerializable
    {
        private const string TYPE_ATTRIBUTE_NAME = "type";

        /// <summary>
        /// xsiType
        /// </summary>
        [XmlAttribute(TYPE_ATTRIBUTE_NAME,Namespace=BrXmlBase.W3_XSI,Form=XmlSchemaForm.Qualified)]
        public string xsiType { get; set; }
        /// <summary>
        /// text
        /// </summary>
        [XmlText]
        public string text { get; set; }
        /// <summary>
        /// get Integer Value
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int getInt(int defaultValue)
        {
            // Both the text and the xsi:type attribute must be present; untyped values are never
            // read as integers.
            if(text == null || xsiType == null)
            {
                return defaultValue;
            }
            // The comparison is exact and case-sensitive on the prefixed name, so a different
            // namespace prefix or "xs:int" falls back to the default.
            if( ! xsiType.Equals("xs:integer") )
            {
                return defaultValue;
            }
            int temp;
            if(! Int32.TryParse(text,out temp))
            {
                return defaultValue;
            }
            return temp;
        }
        /// <summary>
        /// get String Value
        /// </summary>
        /// <param name="type"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string getValueString(BrPsfValueType type ,string defaultValue)
        {
            // UNKNOWN skips the type check and returns the text whatever its xsi:type; text may be
            // null.
            if( type != BrPsfValueType.UNKNOWN)
            {
                // The enum name is compared case-insensitively with the attribute's local name,
                // namespace prefix excluded.
                if((xsiType == null) || (! xsiType.Substring(xsiType.IndexOf(':') + 1).Equals(type.ToString(),StringComparison.OrdinalIgnoreCase))) 
                {
                    return defaultValue;
                }
            }
            return text;
        }
        /// <summary>
        /// get String Value
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string getString(string defaultValue)
        {
            if(text == null)
            {
                return defaultValue;
            }
            return text;
        }
        /// <summary>
        /// get Type
        /// </summary>
        /// <returns></returns>
        public BrPsfValueType getType()
        {
            // This throws when xsiType is null or not in PsfValueTypeTable.
            return BrTool.GetEnumFromString<BrPsfValueType>(xsiType, BrEnumDictionaries.PsfValueTypeTable);
        }
        /// <summary>
        /// GetSchema
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            return null;
        }
        /// <summary>
        /// ReadXml
        /// </summary>
        /// <param name="reader"></param>
        public void ReadXml(XmlReader reader)
        {
            // The attribute must be read before ReadElementContentAsString, because that call
            // moves the reader past the element.
            xsiType = reader[TYPE_ATTRIBUTE_NAME,W3_XSI];
            text = reader.ReadElementContentAsString();
        }
        /// <summary>
        /// WriteXml
        /// </summary>
        /// <param name="writer"></param>
        public void WriteXml(XmlWriter writer)
        {
            // The attribute must be written before any text content, as XmlWriter requires.
            writer.WriteAttributeString(TYPE_ATTRIBUTE_NAME, W3_XSI, xsiType);
            writer.WriteString(text);
        }
    }
}
