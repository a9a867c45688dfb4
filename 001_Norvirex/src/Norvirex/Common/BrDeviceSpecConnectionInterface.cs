/*
 * Connection kinds a device spec can name, numbered implicitly from zero.
 */
using Norvirex.Common.Device;

namespace Norvirex.Common
{
    public enum BrDeviceSpecConnectionInterface
    {
        IPv4Network,
        USB,
        NFC,
        Bluetooth,
        RemoteGCP
    }
}
