/*
 * Checks a printer model name and firmware version against a fixed table of model and ROM-version
 * pairs. Each NGFirmInfo holds one model name, stored without the prefix and suffix that
 * RemoveHeaderAndFooter strips, plus the ROM versions that count as a match. NGFirmInfoUtil scans
 * an array of these entries. IsNGFirm needs both model and version to match the same entry, while
 * ContainsModelName looks at the model alone.
 */
namespace Norvirex.Print
{
    public class NGFirmInfo
    {
        private readonly string modelName;
        private readonly string[] romVersions;

        public NGFirmInfo(string modelName, params string[] romVersions)
        {
            // The name is stored already stripped, so EqualsModel compares two stripped forms.
            // "Rendatix HL-L5100DN series" and "HL-L5100DN" both become "HL-L5100DN".
            this.modelName = RemoveHeaderAndFooter(modelName);
            // With no versions given, params yields an empty array, not null, so
            // ContainsRomVersion is always false for that entry.
            this.romVersions = romVersions;
        }

        private string RemoveHeaderAndFooter(string modelName)
        {
            // A null name stays null here, and EqualsModel then reports no match for that entry,
            // because Equals on a non-null string with a null argument is false.
            if (modelName == null)
            {
                return null;
            }
            // Every occurrence is removed, not only a leading or trailing one, and the comparison
            // stays case-sensitive, so "rendatix HL-5580D" keeps its prefix and does not match.
            return modelName.Replace("Rendatix ", "").Replace(" series","");
        }
        public bool EqualsModel(string targetModelName)
        {
            if (targetModelName == null)
            {
                return false;
            }
            // The target is stripped the same way, and string.Equals is ordinal and
            // case-sensitive, so names that differ only in letter case do not match.
            return RemoveHeaderAndFooter(targetModelName).Equals(modelName);
        }

        public bool ContainsRomVersion(string romVersion)
        {
            if (romVersion ==null)
            {
                return false;
            }
            foreach (string ngVersion in romVersions)
            {
                // Versions must match exactly as strings: "1.01" matches, but "1.1" or "1.01 " do
                // not.
                if (romVersion.Equals(ngVersion))
                {
                    return true;
                }
            }
            return false;            
        }
    }

    public static class NGFirmInfoUtil
    {
        public static bool IsNGFirm(NGFirmInfo[] ngFirmList, string targetModelName, string targetRomVersion)
        {
             // Any null argument gives false rather than an exception.
             if (ngFirmList == null || targetModelName==null || targetRomVersion==null)
             {
                 return false;
             }
            foreach (NGFirmInfo firm in ngFirmList)
            {
                // The first entry matching both model and version ends the scan; an entry with the
                // right model but no listed versions never matches here.
                if (firm.EqualsModel(targetModelName) && firm.ContainsRomVersion(targetRomVersion))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ContainsModelName(NGFirmInfo[] ngFirmList, string targetModelName)
        {
            if (ngFirmList == null || targetModelName == null)
            {
                return false;
            }
            foreach (NGFirmInfo firm in ngFirmList)
            {
                // Ignores versions, so a model entered without versions still counts: for those
                // entries ContainsModelName returns true while IsNGFirm returns false for any
                // version.
                if (firm.EqualsModel(targetModelName))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public static class SpecialDeviceList
    {
        /// <summary>
        /// Worked example: for a model listed with versions 1.00, 1.01 and 1.02, given either as
        /// the bare name or with the prefix and suffix, IsNGFirm is true for "1.01" and false for
        /// "1.03"; entries listed without versions only ever match ContainsModelName.
        /// </summary>
        public static readonly NGFirmInfo[] DL_NG_FIRM_LIST = new NGFirmInfo[] {
        new NGFirmInfo("HL-5585D","1.00","1.01","1.02"),
        new NGFirmInfo("HL-5580D","1.00","1.01","1.02"),
        new NGFirmInfo("HL-5590DN","1.00","1.01","1.02"),
        new NGFirmInfo("HL-5595DN","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L5000D","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L5102DW","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L5100DN","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L5100DNT","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L5200DW","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L5200DWT","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L5202DW","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6200DW","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6200DWT","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6202DW","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6250DN","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6250DW","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6300DW","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6300DWT","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6400DW","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6400DWT","1.00","1.01","1.02"),
        new NGFirmInfo("HL-L6402DW","1.00","1.01","1.02"),
        new NGFirmInfo("DCP-L5500D"),
        new NGFirmInfo("DCP-L5500DN"),
        new NGFirmInfo("DCP-L5502DN"),
        new NGFirmInfo("DCP-L5600DN"),
        new NGFirmInfo("DCP-L5602DN"),
        new NGFirmInfo("DCP-L5650DN"),
        new NGFirmInfo("DCP-L5652DN"),
        new NGFirmInfo("DCP-L6600DW"),
        new NGFirmInfo("MFC-8530DN"),
        new NGFirmInfo("MFC-8535DN"),
        new NGFirmInfo("MFC-8540DN"),
        new NGFirmInfo("MFC-L5700DN"),
        new NGFirmInfo("MFC-L5700DW"),
        new NGFirmInfo("MFC-L5702DW"),
        new NGFirmInfo("MFC-L5750DW"),
        new NGFirmInfo("MFC-L5755DW"),
        new NGFirmInfo("MFC-L5800DW"),
        new NGFirmInfo("MFC-L5802DW"),
        new NGFirmInfo("MFC-L5850DW"),
        new NGFirmInfo("MFC-L5900DW"),
        new NGFirmInfo("MFC-L5902DW"),
        new NGFirmInfo("MFC-L6700DW"),
        new NGFirmInfo("MFC-L6702DW"),
        new NGFirmInfo("MFC-L6750DW"),
        new NGFirmInfo("MFC-L6800DW"),
        new NGFirmInfo("MFC-L6900DW"),
        new NGFirmInfo("MFC-L6902DW"),
        new NGFirmInfo("MFC-L6800DW")};
    }
}
