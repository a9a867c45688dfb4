using System.IO;

namespace OptionalSoftwareLibrary
{
    /// <summary>The Visual C++ runtime installers shipped in the installer's VCRuntime folder.</summary>
    public static class VCRuntime
    {
        private const int ERROR_SUCCESS_REBOOT_REQUIRED = 3010;
        private const int ERROR_PRODUCT_VERSION = 1638;

        private static string Folder
        {
            get { return Path.Combine(LaunchCommon.ModuleFolder, "VCRuntime"); }
        }

        public static bool IsFolderExist()
        {
            return Directory.Exists(Folder);
        }

        /// <summary>Runs every installer in the folder quietly; true when each one succeeded or was already there.</summary>
        public static bool RuntimeInstall()
        {
            if (!IsFolderExist())
            {
                return false;
            }
            bool result = true;
            foreach (string installer in Directory.GetFiles(Folder, "*.exe"))
            {
                int exitCode = LaunchCommon.RunAndWait(installer, "/install /quiet /norestart");
                if (exitCode != 0 && exitCode != ERROR_SUCCESS_REBOOT_REQUIRED && exitCode != ERROR_PRODUCT_VERSION)
                {
                    result = false;
                }
            }
            return result;
        }
    }
}
