/*
 * Converts discovered device records into the public QuerySdkDeviceInformation. It translates the
 * category, connection details and supported functions one by one. Conversion yields null when the
 * category or connection interface has no SDK counterpart. Functions without a counterpart are
 * dropped instead, so a device can still be reported with fewer functions.
 */
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Common;
using CommonConnectionType = Norvirex.AppDevKit.Common.ConnectionType;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    internal static class DiscoveryDeviceHelper
    {
        /// <summary>
        /// The category is checked before the connection, so a device with an unsupported category
        /// never has its connection converted.
        /// </summary>
        public static QuerySdkDeviceInformation ToQuerySdkDeviceInformation(this DeviceInfo device)
        {
            var category = device.Category.ToDeviceCategory();

            if (!category.HasValue)
            {
                return null;
            }

            // Only IPv4 and USB connections convert. Any other interface gives null, and the
            // device is skipped.
            var connectionInfo = device.ConnectionInfo.ToConnectionInformation();
            if (connectionInfo == null)
            {
                return null;
            }

            // The supported-function sequence is lazy here. The QuerySdkDeviceInformation
            // constructor evaluates it once.
            return new QuerySdkDeviceInformation(device.ModelName, device.SerialNumber, connectionInfo,
                device.SupportedFunctions.ToSupportedFunctions(), category.Value);
        }

        private static ConnectionInformation ToConnectionInformation(this DeviceConnectionInfo connectionInfo)
        {
            switch (connectionInfo.Interface)
            {
                case CommonConnectionType.IPv4Network:
                    return new ConnectionInformation(connectionInfo.IPAddress, connectionInfo.NodeName);
                case CommonConnectionType.USB:
                    return new ConnectionInformation(connectionInfo.VendorID, connectionInfo.ProductID);
                default:
                    return null;
            }
        }

        private static IEnumerable<QuerySdkDeviceInformation.SupportFunction> ToSupportedFunctions(
            this List<SupportFunction> supportedFunctions)
        {
            // Maps each function, keeps only the mapped ones and unwraps them. For example, the
            // input [Print, Scan, X] yields [Print, Scan] when X has no SDK mapping.
            return supportedFunctions.Select(f => f.ToSupportFunction()).Where(f => f.HasValue).Select(f => f.Value);
        }

        private static QuerySdkDeviceInformation.SupportFunction? ToSupportFunction(
            this SupportFunction supportedFunction)
        {
            switch (supportedFunction)
            {
                case SupportFunction.Print:
                    return QuerySdkDeviceInformation.SupportFunction.Print;
                case SupportFunction.Scan:
                    return QuerySdkDeviceInformation.SupportFunction.Scan;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns null for categories outside the three the SDK exposes, which makes
        /// ToQuerySdkDeviceInformation reject the device.
        /// </summary>
        private static QuerySdkDeviceInformation.DeviceCategory? ToDeviceCategory(this DeviceCategory category)
        {
            switch (category)
            {
                case DeviceCategory.DocumentScanner:
                    return QuerySdkDeviceInformation.DeviceCategory.DocumentScanner;
                case DeviceCategory.LaserOrLED:
                    return QuerySdkDeviceInformation.DeviceCategory.LaserOrLED;
                case DeviceCategory.Inkjet:
                    return QuerySdkDeviceInformation.DeviceCategory.Inkjet;
                default:
                    return null;
            }
        }
    }
}
