/*
 * Writes the connection details of one device into Pcfaxrx.ini in the given folder, under a
 * section named by the model key, and then calls FileAccessControlEveryone on that file. Nothing
 * is written when the folder does not exist.
 */
using System.IO;

namespace SoftwareInstallLib
{
    public class PCFaxRxSetting
    {
        private static class InConstants
        {
            public const string INI_NAME = "Pcfaxrx.ini";
            public const string MODELNAME = "ModelName";
            public const string KEY_NODENAME = "NodeName";
            public const string KEY_IPADDRESS = "IpAddress";
            public const string INTREFACE = "Interface";
            public const string FORCE_IP = "ForceIP";

        }

        public static void WritePCFaxRxIni(string folderPath, string modelName, string modelIFKey, string nodeName, string ipAddress)
        {
            if (!System.IO.Directory.Exists(folderPath))
            {
                return;
            }

            var iniFilePath = Path.Combine(folderPath, InConstants.INI_NAME);


            var ini = new SetupCommonLib.IniFile(iniFilePath);

            ini[modelIFKey, InConstants.MODELNAME] = modelName;
            ini[modelIFKey, InConstants.KEY_NODENAME] = nodeName;
            ini[modelIFKey, InConstants.KEY_IPADDRESS] = ipAddress;


            // Uses the same rules as BrMfInfo: USB only when both node name and IP are empty, and
            // ForceIP 1 only when an IP is given with no node name.
            ini[modelIFKey, InConstants.INTREFACE] = (string.IsNullOrEmpty(nodeName) && string.IsNullOrEmpty(ipAddress)) ? "USB" : "LAN";
            ini[modelIFKey, InConstants.FORCE_IP] = (!string.IsNullOrEmpty(nodeName) || string.IsNullOrEmpty(ipAddress)) ? "0" : "1";

            SetupCommonLib.FileFolderOperation.FileAccessControlEveryone(iniFilePath);

        }
    }
}
