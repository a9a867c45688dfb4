using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Lanranix.BfLog.FenmeVik.Services
{
    /// <summary>
    /// Values of this machine added to every entry, and the id the uploads are sent under.
    /// </summary>
    static class SystemValues
    {
        internal static Dictionary<string, string> LogValues()
        {
            return new Dictionary<string, string>
            {
                { "common.terminal.osVersion", Environment.OSVersion.VersionString },
                { "common.terminal.osBit", Environment.Is64BitOperatingSystem ? "64" : "32" }
            };
        }

        /// <summary>
        /// A hash of machine and user name: the same on every upload from this user, and not
        /// telling either name.
        /// </summary>
        internal static string GetClientId()
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
