/*
 * Wraps an IBrSocket as an IBrConnection and passes reads, writes, closing, half-closing and
 * timeouts straight through to the socket given at construction. The socket is set only in the
 * constructor and never replaced, so every call reaches the same object. Read and Write return
 * whatever byte count the socket reports.
 */
using System;
using System.Net.Sockets;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.IO;

namespace Norvirex.Connection.Network
{
    public class ZenreNiaConnection : IBrConnection
    {
        /// <summary>
        /// Set only by the constructor, which rejects null, so it is never null once the object
        /// exists.
        /// </summary>
        IBrSocket mSocket
        {
            get;
            set;
        }

        public ZenreNiaConnection(IBrSocket sock)
        {
            if (sock == null)
            {
                throw new System.ArgumentNullException();
            }
            mSocket = sock;
        }

        public int Write(byte[] buffer, int offset, int count)
        {
            return mSocket.Send(buffer, offset, count);
        }

        public int Read(byte[] buffer, int byteOffset, int byteCount)
        {
            return mSocket.Receive(buffer, byteOffset, byteCount);
        }

        public void Close()
        {
            mSocket.Close();
        }

        /// <summary>
        /// Each listed direction is forwarded unchanged; a value other than Both, Input or Output
        /// matches no case, and the call then does nothing.
        /// </summary>
        public void Shutdown(BrConnectionDirection connection)
        {
            switch (connection)
            {
                case BrConnectionDirection.Both:
                    mSocket.Shutdown(BrConnectionDirection.Both);
                    break;
                case BrConnectionDirection.Input:
                    mSocket.Shutdown(BrConnectionDirection.Input);
                    break;
                case BrConnectionDirection.Output:
                    mSocket.Shutdown(BrConnectionDirection.Output);
                    break;

            }
        }



        /// <summary>
        /// The millisecond value is passed on as is; as with Shutdown, an unlisted direction is
        /// silently ignored.
        /// </summary>
        public void SetTimeout(int milisec, BrConnectionDirection connection)
        {
            switch (connection)
            {
                case BrConnectionDirection.Both:
                    mSocket.SetTimeout(milisec, BrConnectionDirection.Both);
                    break;
                case BrConnectionDirection.Input:
                    mSocket.SetTimeout(milisec, BrConnectionDirection.Input);
                    break;
                case BrConnectionDirection.Output:
                    mSocket.SetTimeout(milisec, BrConnectionDirection.Output);
                    break;
            }
        }
    }
}
