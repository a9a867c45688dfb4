/*
 * Resolves a port name to an IPort; the specific getters return null for names they don't handle.
 */
namespace FirmwareUpdateCheckLib.Drivers.Ports
{
    public interface IPortGetter
    {
        IPort GetPort(string portName);
    }
}
