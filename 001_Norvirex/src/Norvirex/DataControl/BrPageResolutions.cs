/*
 * Turns the options of a page-resolution feature into a list of name/alternate/constraint items.
 * Each option's name and alternate strings are mapped to the resolution enum through the shared
 * table, and only options whose name is recognised are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.DataControl
{
    public static class BrPageResolutions
    {

        /// <summary>
        /// parse Constrained , SeriosNameAlt and DefaultValue from the psfFeature.
        /// </summary>
        /// <param name="psfFeature">feature object.</param>
        /// <param name="trueIfWithoutAlternate"></param>
        /// <returns></returns>
        // psf:PageResolutionAddressability
        public static List<BrSerioNameAltItem<BrPageResolution>> CreateSerioNameAltItemList(BrPsfFeature psfFeature, bool trueIfWithoutAlternate)
        {
            List<BrSerioNameAltItem<BrPageResolution>> list = new List<BrSerioNameAltItem<BrPageResolution>>();
            // A null feature or a null option list yields an empty list, never null.
            if (psfFeature == null)
            {
                return list;
            }

            List<BrPsfOption> options = psfFeature.getPsfOptionList();
            if (options == null)
            {
                return list;
            }

            BrPageResolution[] enums = System.Enum.GetValues(typeof(BrPageResolution)) as BrPageResolution[];

            foreach (BrPsfOption option in options)
            {
                var drpi = option.getNameEnum<BrPageResolution>(enums, BrPageResolution.UNKNOWN, BrEnumDictionaries.PageResolutionTable);
                var dlpi = option.getBdiAlternateEnum<BrPageResolution>(enums, BrPageResolution.UNKNOWN, BrEnumDictionaries.PageResolutionTable);

                // Options with an unknown name are dropped. When trueIfWithoutAlternate is set, an
                // option is also dropped if its alternate is known and differs from its name. For
                // example, a name and alternate that both map to the same resolution are kept.
                if (!drpi.Equals(BrPageResolution.UNKNOWN) && (!trueIfWithoutAlternate || dlpi.Equals(BrPageResolution.UNKNOWN) || drpi.Equals(dlpi)))
                {
                    var definition = new BrSerioNameAltItem<BrPageResolution>(drpi, dlpi, option.getConstrained());
                    list.Add(definition);
                }
            }

            return list;
        }


    }
}
