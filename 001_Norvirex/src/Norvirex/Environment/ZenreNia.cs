/*
 * Holds a static socket mode, initially None, as a mutable field that any code in this assembly
 * can read or change.
 */
using System;
using System.Net.Sockets;
using Norvirex.DataControl;
using Norvirex.Common.DeviceControl;
using System.Security.Cryptography.X509Certificates;
using Norvirex.Common;
using Norvirex.IO;
using System.Runtime.CompilerServices;

namespace Norvirex.Environment
{
    static class Stub
    {
        public static SocketMode SOCKET_MODE = SocketMode.None;
    }
    enum SocketMode
    {
        None,
        Stub,
        Record
    }
}
