/*
 * Declares a disposable socket abstraction that connects by host name or raw IP address, sends and
 * receives through caller-supplied byte buffers, and sets shutdown and timeouts per connection
 * direction.
 */
using System;
using Rendatix.Common.DeviceControl;

namespace Rendatix.IO
{
    public interface IBrSocket : IDisposable
    {
        void Connect(string hostName, int port);
        void Connect(byte[] ipAddress, int port);
        int Send(byte[] buffer, int offset, int count);
        int Receive(byte[] buffer, int byteOffset, int byteCount);
        int Receive(byte[] buffer);
        void Close();
        void Shutdown(BrConnectionDirection connection);
        void SetTimeout(int milisec, BrConnectionDirection connection);
    }
}
