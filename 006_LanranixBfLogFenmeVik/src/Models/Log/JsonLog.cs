/*
 * Wraps one log record as a flat string-to-string map, parsed from received JSON text, which the
 * enrichment steps extend in place and ToJson serializes back. Input that does not parse as a flat
 * JSON object of strings is not rejected. Instead, the map is replaced by a fresh logger-generated
 * record carrying the exception details, so an entry is still written. Later appends overwrite any
 * key already present, which lets enrichment values replace values sent by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;

using Lanranix.BfLog.FenmeVik.Managers.Common;
using Lanranix.BfLog.FenmeVik.Constants;
using Lanranix.BfLog.FenmeVik.Services;
using System.Net.NetworkInformation;
using System.Globalization;

namespace Lanranix.BfLog.FenmeVik.Models.Log
{
    class JsonLog
    {
        protected Dictionary<string, string> log;
        private string receivedLog;

        internal string this[string key]
        {
            get
            {
                // A missing key yields null instead of throwing, which callers such as the pid
                // lookup rely on.
                return log.Keys.Contains(key)
                    ? log[key]
                    : null;
            }
        }
        private JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();

        internal JsonLog(string received)
        {
            receivedLog = received;
            log = parseJson(receivedLog);
        }

        internal void Append(Dictionary<string, string> items)
        {
            foreach (var item in items)
            {
                log[item.Key] = item.Value;
            }
        }
        internal void Append(string key, string value)
        {
            log[key] = value;
        }

        internal void AddMyInfo()
        {
            // Overwrites any logVersion the sender supplied with the configured one.
            Append(new Dictionary<String, String>
            {
                { "common.logVersion", SettingManager.GetString(SettingKeys.LogVersion) }
            });
        }

        internal void AddSystemValues()
        {
            Append(SystemValues.LogValues());
        }

        internal void AddRegionCulture()
        {
            Append("common.terminal.country", RegionInfo.CurrentRegion.TwoLetterISORegionName);
            Append("common.terminal.language", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
        }

        internal void AddSerialNo()
        {
            const String KEY_SETTING = "common.device.installSet";
            const String KEY_SEARCH = "common.device.regSearchName";
            const String VALUE_SEARCH = "common.device.regSearchValue";

            string serial = null;

            // An install set name in the record takes priority. Only without it is the set found
            // by matching a registry value name and value, and both parts must be non-empty.
            if (containsKeyValue(KEY_SETTING))
                serial = WinRegistryValuesService.Instance().GetSerialNumber(log[KEY_SETTING]);
            else if (containsKeyValue(KEY_SEARCH) && containsKeyValue(VALUE_SEARCH))
                serial = WinRegistryValuesService.Instance().GetSerialNumber(log[KEY_SEARCH], log[VALUE_SEARCH]);

            // The serial key is added only when a non-empty serial was found; otherwise any value
            // already in the record stays.
            if (!String.IsNullOrEmpty(serial)) Append("common.device.serialNo", serial);
        }
        private Boolean containsKeyValue(String key) => log.ContainsKey(key) && !string.IsNullOrEmpty(log[key]);

        internal String ToJson()
        {
            return jsonSerializer.Serialize(log);
        }

        internal static JsonLog CreateLoggerLog()
        {
            var json = new JsonLog("{}");
            json.Append(new Dictionary<string, string>
                {
                    { "common.appId", MyInfo.AppId },
                    { "common.appVersion", MyInfo.Version },
                    { "common.menu.menuId", MyInfo.MenuId },
                    { "common.loggedAt", DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture) },
                    { "common.trackId", Guid.NewGuid().ToString() },
                    { "common.logVersion", SettingManager.GetString(SettingKeys.LogVersion) }
                });
            return json;
        }

        private String getMacAddress()
        {
            var activeAddresses = NetworkInterface.GetAllNetworkInterfaces()
                .Where(adapter => adapter.OperationalStatus == OperationalStatus.Up)
                .Select(adapter => adapter.GetPhysicalAddress());

            // First throws when no adapter is up.
            return activeAddresses.First().ToString();
        }

        private Dictionary<string, string> parseJson(string json)
        {
            try
            {
                return jsonSerializer.Deserialize<Dictionary<string, string>>(json);
            }
            catch (Exception e)
            {
                // Parsing "{}" always succeeds, so building this error record cannot fall back
                // into this catch.
                var loggerError = CreateLoggerLog();
                var error = new Dictionary<string, string>
                {
                    { "error.exceptionClass", e.GetType().ToString() },
                    { "error.category", "LibError"},
                    { "error.subCategory", "JsonParseError"},
                    { "error.code", "99"},
                    { "error.stackTrace", e.StackTrace}
                };
                loggerError.Append(error);
                // The received content is replaced entirely; the original text remains only in
                // receivedLog.
                return loggerError.log;
            }
        } 

    }
}
