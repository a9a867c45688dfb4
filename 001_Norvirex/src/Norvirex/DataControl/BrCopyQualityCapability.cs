/*
 * Reads the CopyQuality choices and default through CopyQualityTable; any exception from the
 * lookup gives UNKNOWN instead of failing the whole parse.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrCopyQualityCapability : BrCapabilityElement<List<BrCopyQuality>, BrCopyQuality>
    {
        protected override string Name
        {
            get { return "CopyQuality"; }
        }

        protected override object GetEnumFromString(string value)
        {
            BrCopyQuality result;
            try
            {
                result = BrTool.GetEnumFromString<BrCopyQuality>(value, BrEnumDictionaries.CopyQualityTable);
            }
            catch
            {
                result = BrCopyQuality.UNKNOWN;
            }
            return result;
        }
    }
}
