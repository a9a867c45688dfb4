namespace SearchDeviceLib
{
    /// <summary>One device found by the search or given on the command line.</summary>
    public class DeviceInfo
    {
        public string modelName;
        public string nodeName;
        public string ipAddress;
        public string macAddress;
        public string serialNumber;
        public string usbPort;
        /// <summary>How the device got its IP address (the device's IP method code, "7" = DHCP).</summary>
        public string ipMethod;
    }

    /// <summary>The interface bits of UiSelectedParameter.Interface.</summary>
    public enum ConnectType
    {
        LOCAL = 1,
        LAN = 2,
        WLAN = 4,
        NETWORK = LAN | WLAN,
    }
}
