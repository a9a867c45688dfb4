/*
 * Asks several port getters in turn and returns the first port found, or else an ETCPort, so it
 * never returns null.
 */
using FirmwareUpdateCheckLib.Drivers.Ports.ETC;
using FirmwareUpdateCheckLib.Drivers.Ports.Network;
using FirmwareUpdateCheckLib.Drivers.Ports.USB;
using FirmwareUpdateCheckLib.Drivers.Ports.WSD;
using System.Collections.Generic;
using System.Linq;

namespace FirmwareUpdateCheckLib.Drivers.Ports
{
    class PortGetter : IPortGetter
    {
        IEnumerable<IPortGetter> PortGetters { get; }

        public PortGetter(IEnumerable<IPortGetter> portGetters = null)
        {
            // Default order is WSD, then Standard TCP/IP, then USB; the first match wins.
            PortGetters = portGetters ?? new List<IPortGetter>{ new WSDPortGetter(), new NetworkPortGetter(), new USBPortGetter() };
        }

        public IPort GetPort(string portName)
        {
            // LINQ runs lazily, so getters after the first match are not called.
            var port = PortGetters?.Select(portGetter => portGetter.GetPort(portName)).Where(found => found !=null).FirstOrDefault();
            port = port ?? new ETCPort(portName);
            return port;
        }
    }
}
