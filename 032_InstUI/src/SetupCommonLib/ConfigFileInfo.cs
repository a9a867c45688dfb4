using System.Collections.Generic;
using System.IO;

namespace SetupCommonLib
{
    /// <summary>
    /// The installer's data files (series, model, language, exception, server .dat) read as one
    /// INI: InstInfo[section][key]. A file added later overwrites the keys it shares with the
    /// earlier ones when overwrite is true. A missing section or key reads as "".
    /// </summary>
    public class ConfigFileInfo
    {
        public Dictionary<string, Dictionary<string, string>> InstInfo { get; private set; }

        public ConfigFileInfo()
        {
            InstInfo = new Dictionary<string, Dictionary<string, string>>();
        }

        public string this[string section, string key]
        {
            get
            {
                Dictionary<string, string> values;
                string value;
                if (InstInfo.TryGetValue(section, out values) && values.TryGetValue(key, out value))
                {
                    return value;
                }
                return string.Empty;
            }
        }

        public void AddFileInfo(string filePath, bool overwrite)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return;
            }
            IniFile ini = new IniFile(filePath);
            foreach (string section in ini.EnumSections())
            {
                if (string.IsNullOrEmpty(section))
                {
                    continue;
                }
                Dictionary<string, string> values;
                if (!InstInfo.TryGetValue(section, out values))
                {
                    values = new Dictionary<string, string>();
                    InstInfo.Add(section, values);
                }
                foreach (KeyValuePair<string, string> pair in ini.EnumKeyValues(section))
                {
                    if (overwrite || !values.ContainsKey(pair.Key))
                    {
                        values[pair.Key] = pair.Value;
                    }
                }
            }
        }

        /// <summary>The series, model and language files chosen in the wizard, then the exception file.</summary>
        public void AddUiSelectedParameterInfo(UiInfoLib.UiSelectedParameter uiParam)
        {
            foreach (string key in new[] { "SeriesDat", "ModelDat", "LangDat", "ExceptionDat" })
            {
                string path;
                if (uiParam.datFilesInfo != null && uiParam.datFilesInfo.TryGetValue(key, out path))
                {
                    AddFileInfo(path, true);
                }
            }
        }
    }
}
