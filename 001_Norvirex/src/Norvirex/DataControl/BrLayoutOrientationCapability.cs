/*
 * Reads the LayoutOrientation choices and default through LayoutOrientationTable; any string whose
 * lookup throws is stored as UNKNOWN, so it appears in Items instead of making Get fail.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrLayoutOrientationCapability : BrCapabilityElement<List<BrLayoutOrientation>, BrLayoutOrientation>
    {
        protected override string Name
        {
            get { return "LayoutOrientation"; }
        }

        protected override object GetEnumFromString(string value)
        {
            BrLayoutOrientation result;
            try
            {
                result = BrTool.GetEnumFromString<BrLayoutOrientation>(value, BrEnumDictionaries.LayoutOrientationTable);
            }
            catch
            {
                result = BrLayoutOrientation.UNKNOWN;
            }
            return result;
        }
    }
}
