/*
 * Reads the executing assembly's file version resource from disk; GetByString yields its
 * FileVersion string, null when none is recorded.
 */
using System.Diagnostics;
using System.Reflection;

namespace SoftwareUpdateNotificationSetting.Models
{
    public class ApplicationVersion
    {
        public static FileVersionInfo Get()
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
        }

        public static string GetByString()
        {
            return Get()?.FileVersion;
        }
    }
}
