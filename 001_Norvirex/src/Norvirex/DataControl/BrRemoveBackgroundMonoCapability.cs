/*
 * Reads the RemoveBackgroundMono choices and default through RemoveBackgroundMonoTable; any string
 * whose lookup throws is stored as UNKNOWN, so it stays in Items instead of making Get fail.
 */
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrRemoveBackgroundMonoCapability : BrCapabilityElement<List<BrRemoveBackgroundMono>, BrRemoveBackgroundMono>
    {
        protected override string Name
        {
            get { return "RemoveBackgroundMono"; }
        }

        protected override object GetEnumFromString(string value)
        {
            BrRemoveBackgroundMono result;
            try
            {
                result = BrTool.GetEnumFromString<BrRemoveBackgroundMono>(value, BrEnumDictionaries.RemoveBackgroundMonoTable);
            }
            catch
            {
                result = BrRemoveBackgroundMono.UNKNOWN;
            }
            return result;
        }
    }
}
