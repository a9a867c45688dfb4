/*
 * Protocol numbers that match the same-named members of System.Net.Sockets.ProtocolType, so a
 * value keeps its meaning when cast between the two. Unknown is -1, outside every real protocol
 * number.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    public enum BrProtocolType
    {
        Unknown = -1,
        IP = 0,
        Icmp = 1,
        Igmp = 2,
        Ggp = 3,
        IPv4 = 4,
        Tcp = 6,
        Pup = 12,
        Udp = 17,
        Idp = 22,
        IPv6 = 41,
        IPv6RoutingHeader = 43,
        IPv6FragmentHeader = 44,
        IPSecEncapsulatingSecurityPayload = 50,
        IPSecAuthenticationHeader = 51,
        IcmpV6 = 58,
        IPv6NoNextHeader = 59,
        IPv6DestinationOptions = 60,
        ND = 77,
        Raw = 255,
        Ipx = 1000,
        Spx = 1256,
        SpxII = 1257
    }
}
