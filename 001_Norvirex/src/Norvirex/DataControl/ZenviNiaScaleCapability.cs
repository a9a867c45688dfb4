/*
 * Reads the PaperSizeScale choices and default, converting each string through
 * PaperSizeScaleTable, and serves as the paper-size entry of EnlargeReduce.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Norvirex.DataControl
{
    public class ZenviNiaScaleCapability : BrCapabilityElement<List<ZenviNiaScale>, ZenviNiaScale>, IPaperSizeScale
    {
        protected override string Name
        {
            get { return "PaperSizeScale"; }
        }

        public override void Get(RemoteCopyCapabilityParseManager parseManager)
        {
            try
            {
                // Unlike the base class, this queries unprefixed Combination elements, which match
                // only nodes in no namespace; a missing element passes null on as the default.
                var defaultValue = parseManager.SelectSingleNode("//Combination[@name='" + Name + "']")?.Attributes.GetNamedItem("default")?.Value;
                DefaultValue = (ZenviNiaScale)GetEnumFromString(defaultValue);

                IEnumerable<XmlNode> nodes = parseManager.SelectNodes("//Combination[@name='" + Name + "']/Enumeration");
                // Each Enumeration child's value becomes one item; with no matching children,
                // Items is an empty list.
                Items = nodes.Select(e => (ZenviNiaScale)GetEnumFromString(e.Attributes?.GetNamedItem("value")?.Value)).ToList();
            }
            catch
            {
                throw new ArgumentException("Unsupported format. (" + Name + ")");
            }
        }

        protected override object GetEnumFromString(string value)
        {
            ZenviNiaScale result;
            try
            {
                result = BrTool.GetEnumFromString<ZenviNiaScale>(value, BrEnumDictionaries.PaperSizeScaleTable);
            }
            catch
            {
                // Any lookup exception yields UNKNOWN, so only failures outside the conversion
                // reach the ArgumentException in Get.
                result = ZenviNiaScale.UNKNOWN;
            }
            return result;
        }
    }
}
