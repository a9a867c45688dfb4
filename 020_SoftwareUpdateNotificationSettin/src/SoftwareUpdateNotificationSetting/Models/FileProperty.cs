using System.Diagnostics;
using System.Reflection;

namespace SoftwareUpdateNotificationSetting.Models
{
    public class FileProperty
    {
        private static FileVersionInfo Get()
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// This is read anew on each access and is null when there is no version info.
        /// </summary>
        public static string CopyRight => Get()?.LegalCopyright;
    }
}
