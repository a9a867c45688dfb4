/*
 * Lists the ways a device can be reached: network, USB or IPv4 network.
 */
namespace Norvirex.AppDevKit.Common
{
    public enum ConnectionType
    {
        Network,
        USB,
        IPv4Network
    }
}
