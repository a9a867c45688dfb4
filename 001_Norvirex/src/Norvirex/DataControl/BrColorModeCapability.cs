using System.Collections.Generic;

namespace Norvirex.DataControl
{
    /// <summary>
    /// norvirex data control ColorModeCapability class
    /// </summary>
    public class BrColorModeCapability : BrCapabilityElement<List<BrColorMode>, BrColorMode>
    {
        /// <summary>
        /// element name
        /// </summary>
        protected override string Name { get { return "ColorMode"; } }

        /// <summary>
        /// convert to enum from string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override object GetEnumFromString(string value)
        {
            BrColorMode result;
            try
            {
                // Values not in ColorModeTable throw, and are caught here so that the result is
                // UNKNOWN.
                result = BrTool.GetEnumFromString<BrColorMode>(value, BrEnumDictionaries.ColorModeTable);
            }
            catch
            {
                result = BrColorMode.UNKNOWN;
            }
            return result;
        }
    }
}
