/*
 * Loads the user-interface strings for one language from the INI-format Resource.dat file. The
 * file sits next to the executing assembly by default, and each language ID names one section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace QualeNia.Model
{
    public class LangResourceService
    {
        #region Constants
        private const string langResourceFileName = "Resource.dat";
        public static readonly string DescriptionSuffix = "_desc";
        private const string defaultLangID = "1033";
        /// <summary>
        /// A larger buffer than IniFileService's default of 256, so large sections and section-name
        /// lists can be read whole.
        /// </summary>
        private const int bufferExpansionSizeForIniFileService = 16384;
        #endregion

        #region Field
        private string langResourceFilePath;
        #endregion

        /// <summary>
        /// A null or empty path selects the default Resource.dat location.
        /// </summary>
        public LangResourceService(string langResourceFilePath = null)
        {
            this.langResourceFilePath = string.IsNullOrEmpty(langResourceFilePath)
                    ? GetLangResourceFilePath() : langResourceFilePath;
        }

        /// <summary>
        /// Falls back to the "1033" section when the requested ID is not a section name, compared
        /// ignoring case. For example, a request for "1041" with only sections 1033 and 1036 reads
        /// 1033. Returns an empty dictionary when the file does not exist.
        /// </summary>
        public Dictionary<string, string> GetLangResourceDictionary(string langID)
        {
            if (File.Exists(this.langResourceFilePath))
            {
                var iniFileSvc = new IniFileService(langResourceFilePath, bufferExpansionSizeForIniFileService);
                var sectionNames = iniFileSvc.GetSectionNames();

                var doesLangIDSectionExist = sectionNames.Any(e => string.Equals(e, langID, StringComparison.OrdinalIgnoreCase));
                if (!doesLangIDSectionExist)
                {
                    langID = defaultLangID;
                }

                return iniFileSvc.ReadSectionAsDictionary(langID);
            }
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Uses the folder of the assembly that contains this code, not the current working
        /// directory.
        /// </summary>
        public static string GetLangResourceFilePath()
        {
            var qualeNiaDirPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            return Path.Combine(qualeNiaDirPath, langResourceFileName);
        }

    }
}
