/*
 * Disposable socket contract: connect by host name or IBrIPAddress plus a port, send bytes,
 * receive with a given buffer size, close, and set a timeout in milliseconds.
 */
using System;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF
{
    public interface IBrSocket : IDisposable
    {
        void Connect(string hostName, int port);

        void Connect(IBrIPAddress localIP, int port);

        int Send(byte[] buffer);

        byte[] Receive(int buffersize);

        void Close();

        void SetTimeout(int milisec);
    }
}
