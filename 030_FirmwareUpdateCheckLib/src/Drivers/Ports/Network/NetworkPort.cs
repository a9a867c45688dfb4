/*
 * Network port whose destination is the address a query service connects to, tagged with the
 * NetworkPortDestinationType chosen by the getter that built it.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports.Network
{
    class NetworkPort : CommomPort
    {
        public NetworkPortDestinationType NetworkPortDestinationType { get; }
        public NetworkPort(string portName, string destination, NetworkPortDestinationType type) 
            : base(portName, destination, PortType.NET) {
            NetworkPortDestinationType = type;
        }

    }
}
