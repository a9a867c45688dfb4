/*
 * Reads the Density choices as BrSelection5 values through Selection5Table; a string whose lookup
 * throws becomes UNKNOWN, so it stays in Items instead of failing Get.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrDensityCapability : BrCapabilityElement<List<BrSelection5>, BrSelection5>
    {
        protected override string Name
        {
            get { return "Density"; }
        }

        protected override object GetEnumFromString(string value)
        {
            BrSelection5 result;
            try
            {
                result = BrTool.GetEnumFromString<BrSelection5>(value, BrEnumDictionaries.Selection5Table);
            }
            catch
            {
                result = BrSelection5.UNKNOWN;
            }
            return result;
        }
    }
}
