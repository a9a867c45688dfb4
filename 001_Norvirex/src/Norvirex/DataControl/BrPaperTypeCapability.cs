/*
 * Reads the PaperType choices and default through PaperTypeTable; a string whose lookup throws
 * becomes UNKNOWN, so it stays in Items instead of failing Get.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrPaperTypeCapability : BrCapabilityElement<List<BrPaperType>, BrPaperType>
    {
        protected override string Name
        {
            get { return "PaperType"; }
        }

        protected override object GetEnumFromString(string value)
        {
            BrPaperType result;
            try
            {
                result = BrTool.GetEnumFromString<BrPaperType>(value, BrEnumDictionaries.PaperTypeTable);
            }
            catch
            {
                result = BrPaperType.UNKNOWN;
            }
            return result;
        }
    }
}
