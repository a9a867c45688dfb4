/*
 * valuesNoCaps returns values unchanged when trueIfWithoutUnknown is false. When it is true, it
 * ignores both arrays and asks BrTool for the E values other than UNKNOWN.
 */
using System;

namespace Norvirex.DataControl
{
    public static class BrSerioTypesUtility
    {

        public static E[] valuesNoCaps<E>(E[] values, E[] toValuesWithoutUnknown, E UNKNOWN, bool trueIfWithoutUnknown)
            where E : struct, IFormattable, IComparable
        {
            if (!trueIfWithoutUnknown) {
                return values;
            } else {
                return BrTool.GetEnumValuesWithout<E>(UNKNOWN);
            }
        }
    }
}
