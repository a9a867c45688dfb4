/*
 * Adapts an IBrSocket to the IBrConnection read/write shape by copying between caller buffers and
 * whole datagrams.
 */
using System;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real
{
    /// <summary>
    /// IBrConnection over a datagram socket: each Write sends one datagram, each Read takes one.
    /// </summary>
    public class BrSocketConnection : IBrConnection
    {
        private readonly IBrSocket _socket;

        public BrSocketConnection(IBrSocket socket)
        {
            _socket = socket;
        }

        public int Write(byte[] buffer, int offset, int count)
        {
            // The requested slice is copied out because the socket sends an entire array as one
            // datagram.
            var data = new byte[count];
            Array.Copy(buffer, offset, data, 0, count);
            return _socket.Send(data);
        }

        public int Read(byte[] buffer, int byteOffset, int byteCount)
        {
            // With BrSocket, Receive caps the datagram at byteCount, so the copy stays within
            // byteOffset plus byteCount and a longer datagram loses its tail.
            var data = _socket.Receive(byteCount);
            Array.Copy(data, 0, buffer, byteOffset, data.Length);
            return data.Length;
        }

        public void Close()
        {
            _socket.Close();
        }

        /// <summary>
        /// The direction is ignored: a shutdown closes the whole socket, and SetTimeout below also
        /// applies to both directions.
        /// </summary>
        public void Shutdown(BrConnectionDirection connection)
        {
            _socket.Close();
        }

        public void SetTimeout(int milisec, BrConnectionDirection connection)
        {
            _socket.SetTimeout(milisec);
        }
    }
}
