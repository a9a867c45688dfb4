/*
 * Reads the installed language ID from a registry value under HKLM and falls back to "0009" when
 * the read does not succeed, so callers still get a section name to look up.
 */
using QualeNia.Model;
using SetupCommonLib;

namespace BrBOCSwitch
{
    public class LangInfo
    {
        private const string RegistrySeg_LangID = "SOFTWARE\\Rendatix\\Rendatix MFL-Pro";
        private const string RegistryKey_LangID = "LangID";

        #region === Methods ===

        public static string GetLangId()
        {
            string defaultLangId = "0009";

            RegistryService.GetValueResult result = RegistryService.GetValue(RegistrySeg_LangID, RegistryKey_LangID, RegistryService.RegistryRootKey.HKLM, true);

            // Any error code other than Success yields the default.
            if(result.ErrorCode == RegistryService.RegistryErrorCode.Success)
            {
                return result.Value.ToString();
            }

            return defaultLangId;
        }
        #endregion
    }
}
