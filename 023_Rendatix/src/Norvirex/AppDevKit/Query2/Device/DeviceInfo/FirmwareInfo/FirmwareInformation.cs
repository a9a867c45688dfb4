/*
 * Holds firmware query results. FirmwareInformation carries the model name, CType, serial number,
 * spec and a list of FirmwareVersion entries, and each entry pairs a FirmID with a version string.
 * Constructors set every value, and none of them can be changed later. The one exception is
 * DeviceType, which the constructor leaves at its default until it is assigned.
 */
using System;
using System.Collections.Generic;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo
{
    public class FirmwareInformation
    {
        public string ModelName { get; }

        public string CType { get; }
        public string SerialNumber { get; }

        public string Spec { get; }

        /// <summary>
        /// The given list reference is stored without a null check.
        /// </summary>
        public List<FirmwareVersion> FirmVersions { get; }

        public DeviceType DeviceType { get; set; }

        public FirmwareInformation(
            string modelName,
            string cType,
            string serialNumber,
            string spec,
            List<FirmwareVersion> firmVersions)
        {
            ModelName = modelName;
            CType = cType;
            SerialNumber = serialNumber;
            Spec = spec;
            FirmVersions = firmVersions;
        }
    }

    public class FirmwareVersion
    {
        public string FirmID { get; }
        public string Version { get; }

        /// <summary>
        /// The firmVersion argument becomes the Version property.
        /// </summary>
        public FirmwareVersion(string firmID, string firmVersion)
        {
            FirmID = firmID;
            Version = firmVersion;
        }
    }
}
