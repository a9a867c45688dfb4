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
}
