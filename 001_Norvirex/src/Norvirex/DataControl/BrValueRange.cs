using System.Collections.Generic;

namespace Norvirex.DataControl
{
    /// <summary>
    /// class for NumericType(Min to Max)
    /// </summary>
    public class BrValueRange
    {
        /// <summary>
        /// ExcludedValue
        /// </summary>
        public List<int> ExcludedValueList { get; set; } = new List<int>();

        /// <summary>
        /// Max
        /// </summary>
        public int Max { get; private set; }

        /// <summary>
        /// Min
        /// </summary>
        public int Min { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        public BrValueRange(int max, int min)
        {
            Max = max;
            Min = min;
        }
    }
}
