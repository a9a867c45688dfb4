/*
 * Reads the Layout choices and default through LayoutTable; a value whose lookup throws is kept as
 * UNKNOWN instead of raising an error from Get.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrLayoutCapability : BrCapabilityElement<List<BrLayout>, BrLayout>
    {
        protected override string Name
        {
            get { return "Layout"; }
        }

        protected override object GetEnumFromString(string value)
        {
            BrLayout result;
            try
            {
                result = BrTool.GetEnumFromString<BrLayout>(value, BrEnumDictionaries.LayoutTable);
            }
            catch
            {
                result = BrLayout.UNKNOWN;
            }
            return result;
        }
    }
}
