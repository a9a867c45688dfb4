/*
 * Path-string extension helpers that prepare the file system before log files are written,
 * creating missing files and folders and widening a file's access list.
 */
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Lanranix.BfLog.FenmeVik.Extentions
{
    static class StringExtention
    {
        internal static void TouchFile(this string path)
        {
            if (File.Exists(path)) return;
            var dir = Directory.GetParent(path);
            if (!dir.Exists) dir.Create();
            // Close releases the handle returned by File.Create right away, so later writers can
            // open the new empty file.
            File.Create(path).Close();
        }
        internal static void SetAccessControllAllowForEveryOne(this string path)
        {
            var rule = new FileSystemAccessRule(
                new NTAccount("everyone"),
                FileSystemRights.Modify,
                AccessControlType.Allow
                );
            // The rule is added to the access list read from the file and then written back, so
            // entries already on the file stay in place.
            var security = File.GetAccessControl(path);
            security.AddAccessRule(rule);
            File.SetAccessControl(path, security);
        }
        internal static void AssertDir(this string path)
        {
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
        }
    }
}
