/*
 * Accepts a port name only when it is USB followed by three digits, such as USB001.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace FirmwareUpdateCheckLib.Drivers.Ports.USB
{
    class USBPortGetter : IPortGetter
    {
        public IPort GetPort(string portName)
        {
            if (portName == null) return null;
            if (!Regex.IsMatch(portName, @"USB\d{3}")) return null;
            // The pattern is unanchored, so this length check rejects longer names like USB0012.
            if (portName.Count() != "USB".Length + 3) return null;
            return new USBPort(portName);
        }
    }
}
