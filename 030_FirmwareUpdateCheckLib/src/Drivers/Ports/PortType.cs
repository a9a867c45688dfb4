/*
 * Port kinds; CommunicationToDevice picks its query service by this value and rejects ETC.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports
{
    public enum PortType
    {
        USB,
        NET,
        WINUSB,
        ETC
    }
}
