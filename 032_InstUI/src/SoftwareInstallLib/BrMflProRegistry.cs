/*
 * Writes the installation's language ids to the shared Rendatix MFL-Pro key in HKLM, in the
 * default view and, on a 64-bit OS, also in the 64-bit view. SetupRegistry loads the config for
 * the selected parameters, converts the hexadecimal LangID and LangIDEx text to numbers and stores
 * them through WriteRegIntData.
 */
using System;

namespace SoftwareInstallLib
{
    public class BrMflProRegistry
    {
        private static class InConstans
        {

            public static readonly string REG_KEY_BRMFLPRO = "SOFTWARE\\Rendatix\\Rendatix MFL-Pro";
            public static readonly string REG_NAME_LANGID = "LangID";
            public static readonly string REG_NAME_LANGIDEX = "LangIDEx";
        }

        public static void SetupRegistry(UiInfoLib.UiSelectedParameter uiParam)
        {
            // read config file
            SetupCommonLib.ConfigFileInfo configInfo = new SetupCommonLib.ConfigFileInfo();
            configInfo.AddUiSelectedParameterInfo(uiParam);


            // LangID takes the LangIDEx value unless LangIDEx is 0xfc09, in which case the plain
            // LangID is used. Text such as 0x0411 is parsed as hex to 1041. Each value has its own
            // try, so a LangID that fails to convert does not stop LangIDEx from being written.
            try
            {
                string regLangIDStr = null;
                if (string.Equals(configInfo["Lang", "LangIDEx"], "0xfc09", StringComparison.OrdinalIgnoreCase))
                {
                    regLangIDStr = configInfo["Lang", "LangID"];

                }
                else
                {
                    regLangIDStr = configInfo["Lang", "LangIDEx"];
                }

                int regLangID = Convert.ToInt32(regLangIDStr, 16);
                WriteRegIntData(InConstans.REG_NAME_LANGID, regLangID);
            }
            catch { }

            try
            {
                int regLangIDEx = Convert.ToInt32(configInfo["Lang", "LangIDEx"], 16);
                WriteRegIntData(InConstans.REG_NAME_LANGIDEX, regLangIDEx);
            }
            catch { }

        }

        /// <summary>
        /// The results of both writes are ignored, so the caller gets no sign of a failed write.
        /// </summary>
        public static void WriteRegIntData(string regName, int value)
        {
            string regKeyPath = InConstans.REG_KEY_BRMFLPRO;

            SetupCommonLib.HandleRegistry.SetLocalMachineRegistryValue(regKeyPath, regName, value);

            // for WOW64
            if (System.Environment.Is64BitOperatingSystem)
            {
                SetupCommonLib.HandleRegistry.SetLocalMachineRegistryValue64(regKeyPath, regName, value);
            }
        }

        public static void WriteRegStringData(string regName, string value)
        {
            string regKeyPath = InConstans.REG_KEY_BRMFLPRO;

            SetupCommonLib.HandleRegistry.SetLocalMachineRegistryValue(regKeyPath, regName, value);

            // for WOW64
            if (Environment.Is64BitOperatingSystem)
            {
                SetupCommonLib.HandleRegistry.SetLocalMachineRegistryValue64(regKeyPath, regName, value);
            }
        }
    }
}
