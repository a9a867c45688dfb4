/*
 * A log entry held as string pairs that turns itself into JSON for the pipe. Entries the caller
 * set are kept in the dictionary itself, while process-wide defaults sit in a separate map that
 * ToJSON merges underneath them, so caller values win on equal keys. CreateErrorLog builds entries
 * about this library instead, with its own identity fields and no defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanranix.BfLog.Lib.Net.Constants;
using System.Web.Script.Serialization;

namespace Lanranix.BfLog.Lib.Net.Model
{
    internal class LogModel : Dictionary<string,string>
    {
        private static JavaScriptSerializer serializer = new JavaScriptSerializer();

        private Dictionary<string, string> _defaultValues = new Dictionary<string,string>();

        internal LogModel() { }

        internal LogModel(IDictionary<string,string> dic): base(dic){ }

        internal static LogModel CreateErrorLog()
        {
            LogModel model = new LogModel() {
                {"common.appId", MyInfo.AppId},
                {"common.appVersion", MyInfo.Version},
                {"common.menu.menuId", MyInfo.MenuId},
                {"common.loggedAt", DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture)},
                {"common.trackId", Guid.NewGuid().ToString()}
            };
            return model;
        }

        internal void SetCommonValuesByDefault()
        {
            setDefaultValues(new Dictionary<string, string>() {
                {"common.appId", CallerInfo.ProcessName},
                {"common.appVersion", CallerInfo.FileVersion},
                {"misc.common.app.crc", CallerInfo.CRC},
                {"misc.common.app.productVersion", CallerInfo.ProductVersion},
                {"misc.common.app.productName", CallerInfo.ProductName},
                {"misc.common.app.pid", CallerInfo.ProcessID}
            });
        }

        internal string ToJSON()
        {
            // Set again on every serialization, replacing any common.loggedAt the caller supplied;
            // the time is UTC in yyyy/MM/dd HH:mm:ss form with the invariant culture.
            this["common.loggedAt"] = DateTime.UtcNow.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            var mergedDic = mergeDictionary(this, _defaultValues);
            return serializer.Serialize(mergedDic);
        }

        /// <summary>
        /// Copies second, then writes first over it: with a default common.appId of A and an own
        /// common.appId of B, the result holds B.
        /// </summary>
        private static Dictionary<string,string> mergeDictionary(Dictionary<string,string> first, Dictionary<string,string> second)
        {
            Dictionary<string,string> merged = new Dictionary<string, string>();
            foreach(var pair in second)
            {
                merged[pair.Key] = pair.Value;
            }
            foreach(var pair in first)
            {
                merged[pair.Key] = pair.Value;
            }
            return merged;
        }

        private void setDefaultValues(Dictionary<string,string> defaultValues)
        {
            // Replaces any earlier defaults instead of adding to them.
            _defaultValues = defaultValues;
        }


    }
}
