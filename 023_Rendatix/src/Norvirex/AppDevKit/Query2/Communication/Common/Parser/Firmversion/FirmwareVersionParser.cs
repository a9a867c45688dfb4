/*
 * Reads a key/value firmware reply into FirmwareInformation. MODEL, SERIAL and SPEC are required,
 * and CTYPE falls back to an empty string. FIRMID and FIRMVER entries are paired by position to
 * form the version list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.Firmversion
{
    public class FirmwareVersionParser
    {
        public FirmwareInformation Parse(string data)
        {
            return this.Parse2FirmwareInformation(new KeyAndValueParser().Parse(data));
        }

        public FirmwareInformation Parse(List<string> data)
        {
            return this.Parse2FirmwareInformation(new KeyAndValueParser().Parse(data));
        }

        private FirmwareInformation Parse2FirmwareInformation(List<KeyValuePair<string, string>> versionDataList)
        {
            string model = versionDataList.GetValue("MODEL") ?? null;
            string cType = versionDataList.GetValue("CTYPE") ?? "";
            string serial = versionDataList.GetValue("SERIAL") ?? null;
            string spec = versionDataList.GetValue("SPEC") ?? null;
            List<FirmwareVersion> firmwareVersionList = this.Parse2FirmVersionList(versionDataList);

            // A missing required key fails the whole parse, while a missing CTYPE or an unusable
            // version list does not.
            if (model == null || serial == null || spec == null)
            {
                throw new CommandResponceParseException(this.GetType());
            }

            return new FirmwareInformation(model, cType, serial, spec, firmwareVersionList);
        }

        private List<FirmwareVersion> Parse2FirmVersionList(List<KeyValuePair<string, string>> list)
        {
            // Keys match in any letter case.
            string[] firmwareIdArray = list.Where(kv => kv.Key?.ToUpper() == "FIRMID").Select(kv => kv.Value).ToArray();
            string[] firmwareVersionArray = list.Where(kv => kv.Key?.ToUpper() == "FIRMVER").Select(kv => kv.Value).ToArray();

            // Unequal counts, such as two FIRMID entries and one FIRMVER entry, give an empty list
            // rather than a partial one.
            if (firmwareIdArray.Count() != firmwareVersionArray.Count())
            {
                return new List<FirmwareVersion>();
            }

            // The n-th FIRMID pairs with the n-th FIRMVER, in reply order.
            return firmwareIdArray.Zip(firmwareVersionArray, (id, ver) => new FirmwareVersion(id, ver)).ToList();
        }

    }
}
