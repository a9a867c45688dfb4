/*
 * Reads the RemoveBackgroundColor choices and default through RemoveBackgroundColorTable; any
 * string whose lookup throws is stored as UNKNOWN, so it stays in Items instead of making Get
 * fail.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrRemoveBackgroundColorCapability : BrCapabilityElement<List<BrRemoveBackgroundColor>, BrRemoveBackgroundColor>
    {
        protected override string Name
        {
            get { return "RemoveBackgroundColor"; }
        }

        protected override object GetEnumFromString(string value)
        {
            BrRemoveBackgroundColor result;
            try
            {
                result = BrTool.GetEnumFromString<BrRemoveBackgroundColor>(value, BrEnumDictionaries.RemoveBackgroundColorTable);
            }
            catch
            {
                result = BrRemoveBackgroundColor.UNKNOWN;
            }
            return result;
        }
    }
}
