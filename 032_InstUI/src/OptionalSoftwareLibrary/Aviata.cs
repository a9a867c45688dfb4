/*
 * Locates Aviata.exe beside the executing assembly. When it exists, it runs the program with the
 * model key, an optional device name or address, and an optional silent switch. It then waits for
 * the program and maps its exit code onto ErrorCode.
 */
using System.IO;
using UiInfoLib;

namespace OptionalSoftwareLibrary
{
    /// <summary>
    /// The Aviata module (SupportModules\Aviata\Aviata.exe), run at the end of setup with the model
    /// and the device address.
    /// </summary>
    public static class Aviata
    {
        public enum ErrorCode
        {
            AVIATA_SUCCESS = 0,
            Ok = AVIATA_SUCCESS,
            AVIATA_NOT_FOUND = 1,
            AVIATA_FAILED = 2,
        }

        private static string ModulePath
        {
            get { return Path.Combine(LaunchCommon.ModuleFolder, "SupportModules", "Aviata", "Aviata.exe"); }
        }

        public static bool IsExistAviataModules()
        {
            return File.Exists(ModulePath);
        }

        public static ErrorCode Run(UiSelectedParameter uiParam)
        {
            if (!IsExistAviataModules())
            {
                return ErrorCode.AVIATA_NOT_FOUND;
            }
            // The node name is preferred over the IP address. With no device info, or both values
            // empty, device stays "" and the /Device switch is left out.
            string device = uiParam.deviceInfo == null ? string.Empty
                : (!string.IsNullOrEmpty(uiParam.deviceInfo.nodeName) ? uiParam.deviceInfo.nodeName : uiParam.deviceInfo.ipAddress);
            string arguments = "/Model=\"" + uiParam.modelIFKey + "\"" + (string.IsNullOrEmpty(device) ? string.Empty : " /Device=\"" + device + "\"")
                + (uiParam.Silent ? " /Silent" : string.Empty);
            // RunAndWait returns -1 when the program cannot be started, so that case also maps to
            // AVIATA_FAILED.
            return LaunchCommon.RunAndWait(ModulePath, arguments) == 0 ? ErrorCode.AVIATA_SUCCESS : ErrorCode.AVIATA_FAILED;
        }
    }
}
