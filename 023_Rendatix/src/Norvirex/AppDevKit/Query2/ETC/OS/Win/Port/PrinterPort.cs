namespace Norvirex.AppDevKit.Query2.ETC.OS.Win.Port
{
    /// <summary>
    /// Port of an installed Windows printer; Destination is the port's target (host/IP for a
    /// network port, the port name for a USB port).
    /// </summary>
    public abstract class PrinterPort
    {
        protected PrinterPort(string name, string destination)
        {
            Name = name;
            Destination = destination;
        }

        public string Name { get; }

        public string Destination { get; }
    }

    public class NetworkPort : PrinterPort
    {
        public NetworkPort(string name, string destination) : base(name, destination)
        {
        }
    }

    public class USBPort : PrinterPort
    {
        public USBPort(string name) : base(name, name)
        {
        }
    }

    public class ETCPort : PrinterPort
    {
        public ETCPort(string name) : base(name, name)
        {
        }
    }
}
