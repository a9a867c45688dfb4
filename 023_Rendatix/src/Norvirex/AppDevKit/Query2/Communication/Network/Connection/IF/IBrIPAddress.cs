/*
 * Address abstraction offering loopback and internetwork checks and a string form.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    public interface IBrIPAddress
    {
        bool IsLoopback();

        bool IsInternetwork();

        string GetIPAddressString();
    }
}
