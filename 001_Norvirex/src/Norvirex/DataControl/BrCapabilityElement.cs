/*
 * Reads one named capability from a parsed schema document into Items, the allowed values, and
 * DefaultValue. Get picks a path by TItems: BrValueRange reads integer minInclusive and
 * maxInclusive bounds, and anything else reads an enumeration list that subclasses convert through
 * GetEnumFromString. Any exception from either path is rethrown as an ArgumentException carrying
 * Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Norvirex.DataControl
{
    public abstract class BrCapabilityElement<TItems, TVal>
    {
        protected abstract string Name { get; }

        public TItems Items { get; set; }
        public TVal DefaultValue { get; set; }

        public virtual void Get(RemoteCopyCapabilityParseManager parseManager)
        {
            try
            {
                // The type must match BrValueRange exactly to take the range path, and TVal must
                // then be int for the unboxing casts to succeed.
                if (typeof(TItems).Equals(typeof(BrValueRange)))
                {
                    GetForValueRange(parseManager);
                }
                else
                {
                    GetForEnum(parseManager);
                }
            }
            catch
            {
                throw new ArgumentException("Unsupported format. (" + Name + ")");
            }
        }

        private void GetForEnum(RemoteCopyCapabilityParseManager parseManager)
        {
            var defaultValue = parseManager.SelectSingleNode("//xs:element[@name='" + Name + "']")?.Attributes.GetNamedItem("default")?.Value;
            // A missing element or default attribute passes null on to GetEnumFromString.
            DefaultValue = (TVal)GetEnumFromString(defaultValue);

            IEnumerable<XmlNode> nodes = parseManager.SelectNodes("//xs:simpleType[@name='" + Name + "']/xs:restriction/xs:enumeration");
            // The cast through object only succeeds when TItems is List<TVal>; with no enumeration
            // nodes, Items becomes an empty list.
            Items = (TItems)(object)nodes.Select(e => (TVal)GetEnumFromString(e.Attributes?.GetNamedItem("value")?.Value)).ToList();
        }

        /// <summary>
        /// Subclasses on the enumeration path must override this; otherwise Get reports the element
        /// as unsupported.
        /// </summary>
        protected virtual object GetEnumFromString(string value)
        {
            throw new NotSupportedException();
        }

        private void GetForValueRange(RemoteCopyCapabilityParseManager parseManager)
        {
            var defaultValue = parseManager.SelectSingleNode("//xs:element[@name='" + Name + "']")?.Attributes.GetNamedItem("default")?.Value;
            // A missing element or default attribute makes int.Parse throw, and Get turns that
            // into its ArgumentException.
            DefaultValue = (TVal)(object)int.Parse(defaultValue);

            var max = int.Parse(parseManager.SelectSingleNode("//xs:simpleType[@name='" + Name + "']/xs:restriction/xs:maxInclusive")?.Attributes.GetNamedItem("value")?.Value);
            var min = int.Parse(parseManager.SelectSingleNode("//xs:simpleType[@name='" + Name + "']/xs:restriction/xs:minInclusive")?.Attributes.GetNamedItem("value")?.Value);
            // Example: minInclusive 1 and maxInclusive 99 give new BrValueRange(99, 1), with the
            // maximum passed first.
            Items = (TItems)(object)new BrValueRange(max, min);
        }
    }
}
