/*
 * Maps each BrVcardQualityType to a fixed BrBaQuality template in the private VcardQualities table
 * and converts in both directions. createBaQuality passes a non-null template through
 * BrDeepCopyUtil.DeepCloneForDataControl before returning it. valueOf finds the type whose
 * template equals a given quality and returns UNKNOWN when the input is null or nothing matches.
 * Named qualities have no unit, while the dpi entries pair the dpi unit with their value text.
 */
using System;
using System.Collections.Generic;

namespace Norvirex.DataControl
{
    public class BrVcardQuality
    {
        private BrBaQuality baQuality;

        private BrVcardQuality(BrBaQuality quality)
        {
            this.baQuality = quality;
        }

        public static BrBaQuality createBaQuality(BrVcardQualityType type)
        {
            // The type must be a key of the table or the lookup throws KeyNotFoundException;
            // UNKNOWN's template is null and is returned as null.
            BrBaQuality baQuality = VcardQualities[type].baQuality;
            if (baQuality != null)
            {
                baQuality = BrDeepCopyUtil.DeepCloneForDataControl(baQuality);
            }
            return baQuality;
        }

        public bool isUnitDpi()
        {
            // Compares the unit with dpi ignoring case, using an empty default for a missing unit,
            // so named qualities return false.
            if (!baQuality.getUnit("").Equals(BrBaQuality.QUALITYUNIT_DPI, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return true;
        }

        private bool Equals(BrBaQuality baQuality)
        {
            return this.baQuality.Equals(baQuality);
        }

        public static BrVcardQualityType valueOf(BrBaQuality baQuality)
        {
            if (baQuality == null)
            {
                return BrVcardQualityType.UNKNOWN;
            }
            var VcardQualities = BrVcardQuality.VcardQualities;
            foreach (KeyValuePair<BrVcardQualityType, BrVcardQuality> keyValuePair in VcardQualities)
            {
                // Matching goes through BrBaQuality.Equals, so unit and text must both agree; for
                // example unit "dpi" with text "300" gives dpi300, while text "300" with no unit
                // gives UNKNOWN.
                if (keyValuePair.Value.baQuality != null && keyValuePair.Value.baQuality.Equals(baQuality))
                {
                    return keyValuePair.Key;
                }
            }
            return BrVcardQualityType.UNKNOWN;
        }

        /// <summary>
        /// UNKNOWN holds a null template, which createBaQuality returns as null and valueOf skips.
        /// </summary>
        private static Dictionary<BrVcardQualityType, BrVcardQuality> VcardQualities = new Dictionary<BrVcardQualityType, BrVcardQuality>
        {
            {
                BrVcardQualityType.UNKNOWN,
                new BrVcardQuality(null)
            },
            {
                BrVcardQualityType.Fine,
                new BrVcardQuality(new BrBaQuality(null, BrBaQuality.QUALITYTYPE_FINE))
            },
            {
                BrVcardQualityType.SuperFine,
                new BrVcardQuality(new BrBaQuality(null, BrBaQuality.QUALITYTYPE_SUPER_FINE))
            },
            {
                BrVcardQualityType.Photo,
                new BrVcardQuality(new BrBaQuality(null, BrBaQuality.QUALITYTYPE_PHOTO))
            },
            {
                BrVcardQualityType.dpi100,
                new BrVcardQuality(new BrBaQuality(BrBaQuality.QUALITYUNIT_DPI, BrBaQuality.QUALITYTYPE_DPI_100))
            },
            {
                BrVcardQualityType.dpi200,
                new BrVcardQuality(new BrBaQuality(BrBaQuality.QUALITYUNIT_DPI, BrBaQuality.QUALITYTYPE_DPI_200))
            },
            {
                BrVcardQualityType.dpi300,
                new BrVcardQuality(new BrBaQuality(BrBaQuality.QUALITYUNIT_DPI, BrBaQuality.QUALITYTYPE_DPI_300))
            },
            {
                BrVcardQualityType.dpi600,
                new BrVcardQuality(new BrBaQuality(BrBaQuality.QUALITYUNIT_DPI, BrBaQuality.QUALITYTYPE_DPI_600))
            },
            {
                BrVcardQualityType.Auto,
                new BrVcardQuality(new BrBaQuality(null, BrBaQuality.QUALITYTYPE_AUTO))
            }
        };
    }
}
