/*
 * Reads string and integer settings from the application config's appSettings, falling back to a
 * built-in default table when a key is not configured there.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Security.Cryptography;

using Lanranix.BfLog.FenmeVik.Constants;

namespace Lanranix.BfLog.FenmeVik.Managers.Common
{
    static class SettingManager
    {
        static readonly Dictionary<string, string> DefaultValues = new Dictionary<string, string>()
        {
            { SettingKeys.UploadUrl, "https://analytics.example/Analytics/1.0/"},
            { SettingKeys.RotateLines, "1000"},
            { SettingKeys.IntervalMinutes, "60"},
            { SettingKeys.FileRemainingHours, "72"},
            { SettingKeys.MaxRotateFiles, "72"},
            { SettingKeys.LogVersion, "B-First_Software_Log_1.00"}
        };

        internal static String GetString(string key)
        {
            var item = ConfigurationManager.AppSettings[key];
            // A key missing from both appSettings and this table throws KeyNotFoundException. An
            // empty configured value is returned as is and is not replaced by the default.
            if (item == null) item = DefaultValues[key];
            return item;
        }

        internal static int GetInt(string key,int altanative)
        {
            var item = GetString(key);
            int value;
            // Example: a configured "abc" returns the caller's fallback, while an absent setting
            // gives the table's "60", which parses to 60.
            if (!int.TryParse(item,out value)) value = altanative;
            return value;
        }
    }
}
