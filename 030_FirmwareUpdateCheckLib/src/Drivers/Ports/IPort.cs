/*
 * Describes a driver's port by its name, its kind and the destination used to reach it.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports
{
    public interface IPort
    {
        string Name { get; }

        PortType Type { get; }

        string Destination { get; }
    }
}
