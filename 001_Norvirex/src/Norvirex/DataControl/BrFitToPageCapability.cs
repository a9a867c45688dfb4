/*
 * Reads only the FitToPage default from the schema, as a boolean.
 */
using System;
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrFitToPageCapability : BrCapabilityElement<List<bool>, bool>, IPaperSizeScale
    {
        protected override string Name
        {
            get { return "FitToPage"; }
        }

        public override void Get(RemoteCopyCapabilityParseManager parseManager)
        {
            try
            {
                var defaultValue = parseManager.SelectSingleNode("//xs:element[@name='" + Name + "']")?.Attributes.GetNamedItem("default")?.Value;
                // bool.Parse accepts True or False in any letter case; a missing attribute or any
                // other text throws and becomes Get's ArgumentException.
                DefaultValue = bool.Parse(defaultValue);

                // Items is always both values, whatever the schema lists.
                Items = new List<bool>() { true, false };
            }
            catch
            {
                throw new ArgumentException("Unsupported format. (" + Name + ")");
            }
        }
    }
}
