/*
 * Looks up a UI string by resource id in an INI-style file named lang.res beside the running
 * assembly. The language id stored in the machine registry is the section name, and section 1033
 * is the fallback when that section has no entry. Escaped newline pairs in the text become real
 * line breaks, and an empty string comes back when the file is missing.
 */
using System;
using System.IO;
using System.Reflection;
using SetupCommonLib;

namespace FendaTix
{
    public class LangResource
    {
        public static string GetResource(string resourceId)
        {
            string resourceStr = string.Empty;

            int langId = HandleRegistry.GetLocalMachineRegistryValue<int>(InConstants.REG_KEY_BRMFLPRO, "LangID");
            string resourceFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), InConstants.FILE_NAME);
            if (File.Exists(resourceFilePath))
            {
                IniFile resourceFile = new IniFile(resourceFilePath);

                // The section is the decimal form of the registry value, so a stored 1041 reads
                // section "1041".
                resourceStr = resourceFile[langId.ToString(), resourceId];

                if (string.IsNullOrEmpty(resourceStr))
                {
                    resourceStr = resourceFile["1033", resourceId];
                }

                resourceStr = resourceStr.Replace("\\n", Environment.NewLine);
            }

            return resourceStr;
        }

        private static class InConstants
        {
            public static readonly string FILE_NAME = "lang.res";

            public static readonly string REG_KEY_BRMFLPRO = @"SOFTWARE\Rendatix\Rendatix MFL-Pro";
        }

        public static class OpenConstants
        {
            public static readonly string RES_ID_MSG_START = "Msg_Start";

            public static readonly string RES_ID_MSG_TITLE = "Msg_Title";

            public static readonly string RES_ID_LABEL_RUNNING = "Label_Running";

            public static readonly string RES_ID_LABEL_COMPLETE = "Label_Complete";

            public static readonly string RES_ID_BUTTON_CLOSE = "Button_Close";
        }
    }
}
