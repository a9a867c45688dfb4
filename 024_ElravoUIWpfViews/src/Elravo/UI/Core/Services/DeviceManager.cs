using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    /// <summary>The device in use and the devices used before, newest first.</summary>
    public class DeviceManager
    {
        public List<DeviceContext> DeviceHistoryList { get; } = new List<DeviceContext>();

        public DeviceContext CurrentDevice { get; set; }
    }
}
