/*
 * Labels the kind of destination stored in a NetworkPort.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports.Network
{
    enum NetworkPortDestinationType
    {
        IPAddress,
        NodeName,
        Unknown
    }
}
