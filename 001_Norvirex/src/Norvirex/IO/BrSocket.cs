namespace Norvirex.IO
{
    /// <summary>
    /// The numbers equal those of System.Net.Sockets.SocketOptionLevel, so a plain cast converts
    /// between them. Changing a value breaks that mapping.
    /// </summary>
    public enum BrSocketOptionLevel
    {
        // 0x0000 - Dummy value for special level for getsockopt()
        IP = 0,

        // 0x0006 - TCP level socket options for getsockopt() and setsockopt()
        Tcp = 6,

        // 0x0011 - UDP level socket options for getsockopt() and setsockopt()
        Udp = 17,

        // 0x0029 - IPv6 level socket options for getsockopt() and setsockopt()
        IPv6 = 41,

        // 0xffff - Options for use with <see cref='System.Net.Sockets.Socket.GetSocketOption'/> and<see cref='System.Net.Sockets.Socket.SetSocketOption'/> methods
        Socket = 0xffff
    }

    /// <summary>
    /// The numbers equal those of System.Net.Sockets.SocketType, including Unknown = -1, so a plain
    /// cast converts.
    /// </summary>
    public enum BrSocketType
    {
        // Specifies a Socket type is unknown
        Unknown = -1,
        Stream = 1,
        Dgram = 2,
        Raw = 3,
        Rdm = 4,
        Seqpacket = 5
    }

    /// <summary>
    /// The numbers equal those of System.IO.FileMode, 1 through 6, so a plain cast converts.
    /// </summary>
    public enum BrFileMode
    {
        // Creates a new file. An exception is raised if the file already exists.
        CreateNew = 1,
        /// Creates a new file. If the file already exists, it will be overwritten.
        Create = 2,
        /// Opens an existing file. An exception is raised if the file does not exist.
        Open = 3,
        /// Opens the file if it already exists; otherwise, creates a new file.
        OpenOrCreate = 4,
        /// Opens an existing file. Once opened, the file will be truncated so that its
        /// size is zero bytes. The calling process must open the file with at least
        /// WRITE access. An exception is raised if the file does not exist.
        Truncate = 5,
        /// Opens the file if it exists and seeks to the end of the file, or creates
        /// a new file. This requires CreateFileRights.AppendData permission.
        Append = 6
    }

    /// <summary>
    /// Socket option names, mapped to System.Net.Sockets.SocketOptionName through
    /// BrSocketOption.socketOptionNameDic (each member is its own key there).
    /// </summary>
    public enum BrSocketOptionName
    {
        AcceptConnection,
        AddMembership,
        AddSourceMembership,
        BlockSource,
        Broadcast,
        BsdUrgent,
        ChecksumCoverage,
        Debug,
        DontFragment,
        DontLinger,
        DontRoute,
        DropMembership,
        DropSourceMembership,
        Error,
        ExclusiveAddressUse,
        Expedited,
        HeaderIncluded,
        HopLimit,
        IPOptions,
        IPProtectionLevel,
        IPv6Only,
        IpTimeToLive,
        KeepAlive,
        Linger,
        MaxConnections,
        MulticastInterface,
        MulticastLoopback,
        MulticastTimeToLive,
        NoChecksum,
        NoDelay,
        OutOfBandInline,
        PacketInformation,
        ReceiveBuffer,
        ReceiveLowWater,
        ReceiveTimeout,
        ReuseAddress,
        SendBuffer,
        SendLowWater,
        SendTimeout,
        Type,
        TypeOfService,
        UnblockSource,
        UpdateAcceptContext,
        UpdateConnectContext,
        UseLoopback
    }

    /// <summary>
    /// Address families, mapped to System.Net.Sockets.AddressFamily through
    /// ZenreNiaClientFactory.AddressFamilyDic (Ipx/NS and Osi/Iso are separate keys there).
    /// </summary>
    public enum BrAddressFamily
    {
        Unknown = -1,
        Unspecified,
        Unix,
        InterNetwork,
        ImpLink,
        Pup,
        Chaos,
        Ipx,
        NS,
        Osi,
        Iso,
        Ecma,
        DataKit,
        Ccitt,
        Sna,
        DecNet,
        DataLink,
        Lat,
        HyperChannel,
        AppleTalk,
        NetBios,
        VoiceView,
        FireFox,
        Banyan,
        Atm,
        InterNetworkV6,
        Cluster,
        Ieee12844,
        Irda,
        NetworkDesigners,
        Max
    }

    /// <summary>
    /// The values follow the IANA protocol numbers up to Raw (255). Ipx, Spx and SpxII follow
    /// System.Net.Sockets.ProtocolType, and -1 is added for Unknown.
    /// </summary>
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
