using System.Collections.Generic;

using SetupCommonLib;

namespace SoftwareInstallLib
{
    /// <summary>Class which provides functions to set ControlCenter4 settings</summary>
    public class ControlCenter4Setting
    {
        #region Constants

        /// <summary>
        /// Class which provides constants of this class itself
        /// </summary>
        private static class InConstants
        {
            /// <summary>CONTROLCENTER4 registry key</summary>
            public static readonly string REG_KEY_CONTROLCENTER4 = @"SOFTWARE\Rendatix\ControlCenter\4.x";
            /// <summary>Model list sub registry key</summary>
            public static readonly string REG_KEY_MODEL_LIST = @"Model List";
        }

        #endregion

        /// <summary>
        /// Set information to the ControlCenter4 model list registry key
        /// </summary>
        /// <param name="modelIFKey">Setting value</param>
        /// <param name="bootExePath">App boot path</param>
        /// <returns>Result : true (OK)/false (NG)</returns>
        public static bool SetControlCenter4Registry(string modelIFKey, string bootExePath)
        {
            // Starts true and only ever flips to false, so the result is the AND of all three
            // writes.
            bool ret = true;
            bool tmpRet = false;

            // Write model registry value

            string registoryPath = InConstants.REG_KEY_CONTROLCENTER4 + "\\" + InConstants.REG_KEY_MODEL_LIST + "\\" + modelIFKey;
            
            // Each write is attempted even if an earlier one failed, so one failure does not leave
            // later values unwritten. The result is false if any write failed.
            tmpRet = HandleRegistry.SetLocalMachineRegistryValue(registoryPath, "AppPath", bootExePath);
            if (!tmpRet)
            {
                ret = tmpRet;
            }
            tmpRet = HandleRegistry.SetLocalMachineRegistryValue(registoryPath, "InfoPath", "Registry");
            if (!tmpRet)
            {
                ret = tmpRet;
            }

            // LastInst goes on the Model List key itself, not under the model subkey. It is
            // written after the model's own values.
            tmpRet = HandleRegistry.SetLocalMachineRegistryValue(InConstants.REG_KEY_CONTROLCENTER4 + "\\" + InConstants.REG_KEY_MODEL_LIST, "LastInst", modelIFKey);
            if (!tmpRet)
            {
                ret = tmpRet;
            }

            return ret;
        }
    }
}
