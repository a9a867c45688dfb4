/*
 * Fills an on/off capability from a parsed schema: the default is false, and the allowed values
 * are true and false only when an xs:element named Name is found, otherwise there are none.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    /// <summary>
    /// AckUrlTransmitCapabilityElement
    /// </summary>
    public abstract class BrAckUrlCapabilityElement : BrCapabilityElement<List<bool>, bool>
    {
        /// <summary>
        /// Get
        /// </summary>
        /// <param name="parseManager"></param>
        public override void Get(RemoteCopyCapabilityParseManager parseManager)
        {
            try
            {
                DefaultValue = false;

                if (parseManager.SelectSingleNode("//xs:element[@name='" + Name + "']") != null)
                {
                    Items = new List<bool>() { true, false };
                }
                else
                {
                    Items = new List<bool>();
                }
            }
            catch
            {
                // Any failure inside the lookup, a null parseManager included, is rethrown as this
                // one exception type naming the element.
                throw new System.ArgumentException("Unsupported format. (" + Name + ")");
            }
        }
    }
}
