/*
 * Names of the configuration keys that SettingManager looks up. Each key must also be in
 * SettingManager's default table, because a key missing from both the config and that table makes
 * the lookup throw.
 */
namespace Lanranix.BfLog.FenmeVik.Constants
{
    static class SettingKeys
    {
        // config keys

        internal static readonly string UploadUrl = "upload_url";
        internal static readonly string RotateLines = "file_rotateLines";
        internal static readonly string IntervalMinutes = "upload_intervalMinutes";
        internal static readonly string FileRemainingHours = "file_remainingHours";
        internal static readonly string MaxRotateFiles = "file_maxRotateBackups";
        internal static readonly string LogVersion = "LogVersion";

    }
}
