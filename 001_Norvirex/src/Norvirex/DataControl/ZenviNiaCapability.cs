/*
 * Reads the PaperSize choices and default as ZenviNia values through PaperSizeTable; a string
 * whose lookup throws becomes UNKNOWN instead of failing Get.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class ZenviNiaCapability : BrCapabilityElement<List<ZenviNia>, ZenviNia>
    {
        protected override string Name
        {
            get { return "PaperSize"; }
        }

        protected override object GetEnumFromString(string value)
        {
            ZenviNia result;
            try
            {
                result = BrTool.GetEnumFromString<ZenviNia>(value, BrEnumDictionaries.PaperSizeTable);
            }
            catch
            {
                result = ZenviNia.UNKNOWN;
            }
            return result;
        }
    }
}
