/*
 * Port of type ETC, built for names that no specific port getter recognized.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports.ETC
{
    class ETCPort : CommomPort
    {
        public ETCPort(string portName) : base(portName, PortType.ETC) { }

    }
}
