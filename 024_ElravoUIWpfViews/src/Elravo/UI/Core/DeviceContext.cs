/*
 * Wraps one device's capability information, which cannot be reassigned after construction.
 */
using Elravo.Common.Descriptor.Device;

namespace Elravo.UI.Core
{
    /// <summary>A device the application has used.</summary>
    public class DeviceContext
    {
        public DeviceContext(DeviceInfoCapability deviceInfoCapability)
        {
            DeviceInfoCapability = deviceInfoCapability;
        }

        public DeviceInfoCapability DeviceInfoCapability { get; }
    }
}
