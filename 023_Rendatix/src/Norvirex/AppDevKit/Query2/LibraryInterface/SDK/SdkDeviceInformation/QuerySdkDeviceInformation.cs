/*
 * Holds the public, read-only description of a discovered device: its model, serial number,
 * connection, supported functions and category. The nested enums define the SDK's own category and
 * function values, kept separate from the discovery library's types.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    public class QuerySdkDeviceInformation
    {
        public string ModelName { get; }
        public string SerialNumber { get; }
        public ConnectionInformation ConnectionInfo { get; }
        public IEnumerable<SupportFunction> SupportedFunctions { get; }
        public DeviceCategory Category { get; }

        public QuerySdkDeviceInformation(string modelName, string serialNumber, ConnectionInformation connectionInfo,
            IEnumerable<SupportFunction> supportedFunctions, DeviceCategory category)
        {
            ModelName = modelName;
            SerialNumber = serialNumber;
            ConnectionInfo = connectionInfo;
            // ToList materializes the sequence once, so a lazy input is not re-evaluated and later
            // changes to its source list are not seen. A null argument throws here.
            SupportedFunctions = supportedFunctions.ToList();
            Category = category;
        }

        /// <summary>
        /// A device whose discovery category has no entry here is never turned into an instance of
        /// this class.
        /// </summary>
        public enum DeviceCategory
        {
            Inkjet,
            LaserOrLED,
            DocumentScanner
        }

        public enum SupportFunction
        {
            Print,
            Scan
        }
    }
}
