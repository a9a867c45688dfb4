/*
 * Loads one language's strings from a Resource.dat file in INI format, by default the file beside
 * the executing assembly. If no section matches the language ID (compared ignoring case), it falls
 * back to the section for defaultLangID. A missing file yields an empty dictionary, so callers
 * must handle absent keys.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace QualeNia.Model
{
    public class LangResourceService
    {
        #region Constants

        public static readonly string DescriptionSuffix = "_desc";
        const string langResourceFileName = "Resource.dat";
        const string defaultLangID = "1033";
        /// <summary>
        /// 12288 characters. IniFileService treats a longer section as truncated, and it comes back
        /// empty.
        /// </summary>
        const int bufferExpansionSizeForIniFileService = 0x3000;

        #endregion


        #region Fields

        string langResourceFilePath;

        #endregion


        #region Constructor

        public LangResourceService(string langResourceFilePath = null)
        {
            this.langResourceFilePath = string.IsNullOrEmpty(langResourceFilePath) ? GetLangResourceFilePath() : langResourceFilePath;
        }

        #endregion


        #region Methods

        public Dictionary<string, string> GetLangResourceDictionary(string langID)
        {
            if (File.Exists(this.langResourceFilePath))
            {
                var iniService = new IniFileService(this.langResourceFilePath, bufferExpansionSizeForIniFileService);
                if (!iniService.GetSectionNames().Any(x => string.Equals(x, langID, StringComparison.OrdinalIgnoreCase)))
                {
                    langID = defaultLangID;
                }
                return iniService.ReadSectionAsDictionary(langID);
            }

            return new Dictionary<string, string>();
        }

        public static string GetLangResourceFilePath()
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), langResourceFileName);
        }

        #endregion
    }
}
