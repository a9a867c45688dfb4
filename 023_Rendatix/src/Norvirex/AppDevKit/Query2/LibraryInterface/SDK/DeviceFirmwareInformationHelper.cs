/*
 * Exposes firmware details as an SDK-facing object, built by an extension method that takes the
 * model name, serial number and firmware version list from the library's FirmwareInformation.
 */
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.FirmwareInfo;
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    public class SdkDeviceFirmwareInformation
    {
        public string ModelName { get; }
        public string SerialNumber { get; }
        public List<FirmwareVersion> FirmVersions { get; }

        public SdkDeviceFirmwareInformation(string modelName, string serialNumber, List<FirmwareVersion> firmVersions)
        {
            ModelName = modelName;
            SerialNumber = serialNumber;
            FirmVersions = firmVersions;
        }
    }

    internal static class DeviceFirmwareInformationHelper
    {
        public static SdkDeviceFirmwareInformation ToDeviceFirmwareInformation(this FirmwareInformation firmInfo)
        {
            // A null firmInfo throws NullReferenceException here, because its members are read
            // directly.
            return new SdkDeviceFirmwareInformation(firmInfo.ModelName, firmInfo.SerialNumber, firmInfo.FirmVersions);
        }
    }
}
