/*
 * Holds what is known about one device as settable properties, along with a state telling whether
 * it is available or unsupported. SupportedFunctions starts as an empty list, so callers can add
 * to it without a null check.
 */
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Common
{
    public class DeviceInfo
    {
        public enum DeviceState
        {
            Available,
            UnSupported
        }

        public string ModelName { get; set; }
        public string VendorName { get; set; }
        public string SerialNumber { get; set; }
        public DeviceConnectionInfo ConnectionInfo { get; set; }
        public DeviceCategory Category { get; set; }
        public List<SupportFunction> SupportedFunctions { get; set; } = new List<SupportFunction>();
        public DeviceState State { get; set; }
    }
}
