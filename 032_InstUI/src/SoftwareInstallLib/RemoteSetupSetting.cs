using SetupCommonLib;
using System.IO;

namespace SoftwareInstallLib
{
    /// <summary>
    /// Class which provides functions to remote setup
    /// </summary>
    public class RemoteSetupSetting
    {
        #region Constants

        /// <summary>
        /// Class which provides constants of this class itself
        /// </summary>
        private static class InConstants
        {
            /// <summary>Setting file name : Brmfrsif.ini</summary>
            public const string BRMFRSIF_INI = "Brmfrsif.ini";
            /// <summary>Setting key : ModelName</summary>
            public const string MODELNAME = "ModelName";
            /// <summary>Setting key : NodeName</summary>
            public const string KEY_NODENAME = "NodeName";
            /// <summary>Setting key : IpAddress</summary>
            public const string KEY_IPADDRESS = "IpAddress";
            /// <summary>Setting key : Interface</summary>
            public const string INTREFACE = "Interface";
            /// <summary>Setting key : ForceIP</summary>
            public const string FORCE_IP = "ForceIP";
        }

        #endregion

        /// <summary>
        /// Write "Brmfrsif.ini" for remote setup;
        /// </summary>
        /// <param name="folderPath">"Brmfrsif.ini" folder path</param>
        /// <param name="modelName">Model name</param>
        /// <param name="modelIFKey">Model interface key</param>
        /// <param name="nodeName">NodeName</param>
        /// <param name="ipAddress">IpAddress</param>
        public static void WriteBrMfRsIfIni(string folderPath, string modelName, string modelIFKey, string nodeName, string ipAddress)
        {
            // When the folder does not exist, nothing is written and no error is raised.
            if (Directory.Exists(folderPath) == true)
            {
                // Write Brmfrsif.ini

                string brmfrsfIniPath = Path.Combine(folderPath, InConstants.BRMFRSIF_INI);

                // All values go into the section named by modelIFKey. Writing the same model again
                // overwrites its keys.
                IniFile ini = new IniFile(brmfrsfIniPath);
                ini[modelIFKey, InConstants.MODELNAME] = modelName;
                ini[modelIFKey, InConstants.KEY_NODENAME] = nodeName;
                ini[modelIFKey, InConstants.KEY_IPADDRESS] = ipAddress;

                // Write the interface (USB / LAN) and force IP

                ini[modelIFKey, InConstants.INTREFACE] = string.IsNullOrEmpty(nodeName) && string.IsNullOrEmpty(ipAddress) ? "USB" : "LAN";
                // Because && binds after ==, this reads as: nodeName empty AND ipAddress
                // non-empty. So ForceIP is "1" only for an IP given without a node name. Both
                // empty gives USB with ForceIP "0", and a node name given gives LAN with ForceIP
                // "0".
                ini[modelIFKey, InConstants.FORCE_IP] = string.IsNullOrEmpty(nodeName) && string.IsNullOrEmpty(ipAddress) == false ? "1" : "0";

                // Set ACL

                FileFolderOperation.FileAccessControlEveryone(brmfrsfIniPath);
            }
        }
    }
}
