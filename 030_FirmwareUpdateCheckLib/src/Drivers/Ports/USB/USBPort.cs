/*
 * Port of type USB, which USBPortGetter builds for names like USB001.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports.USB
{
    class USBPort : CommomPort
    {
        public USBPort(string portName) : base(portName, PortType.USB) { }

    }
}
