using System;
using System.Net.Sockets;

using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.DataControl;
using Norvirex.IO;

namespace Norvirex.Connection.Network
{
    /// <summary>
    /// Network connection(lpr).
    /// </summary>
    public class ZenreNiaLprClient : BrLprClient
    {
        // Port number
        private const int PORT = 515;

        // Request time-out(ms)
        private const int TIMEOUT = 10 * 1000;

        // Socket for the building of connection
        private IBrSocket _creationSocket;

        /// <summary>
        /// Constructor.<br/>
        /// </summary>
        public ZenreNiaLprClient(BrLprCommand command) : base(command)
        {

        }

        /// <summary>
        /// Establish a connection to the device.<br/>
        /// </summary>
        /// <param name="hostName">Device name or IP address in network</param>
        /// <returns>Instance in BrConnection</returns>
        protected override IBrConnection CreateConnection(String hostName)
        {
            // Cleared before each attempt so that Cancel can only reach the socket of an attempt
            // still in progress.
            _creationSocket = null;
            try
            {
                /////////////////////////////////////////////////////////////////////////
                // Create TCP socket
                _creationSocket = Environment.Current.NetworkClientFactory.CreateSocket(BrProtocolType.Tcp);

                // Call socket.setSoLinger().
                LingerOption soLingerOption = new LingerOption(true, 30);
                // Linger is on with 30 seconds, so closing the socket can wait up to that long for
                // queued print data to be sent rather than dropping it.
                _creationSocket.SetSocketOption(BrSocketOptionLevel.Socket, BrSocketOptionName.Linger, soLingerOption);

                // Call socket.setSoTimeout().
                _creationSocket.SetTimeout(TIMEOUT, BrConnectionDirection.Both);

                /////////////////////////////////////////////////////////////////////////
                // Establish connection

                // Connect to the LPR port on the specified IP address
                _creationSocket.Connect(hostName, PORT);

                // This doesn't wait for an answer from device.
                return new ZenreNiaConnection(_creationSocket);
            }
            catch (Exception)
            {
                // Failures are not rethrown. The socket is closed and the method falls through to
                // return null, so callers must check for null.
                if (_creationSocket != null)
                {
                    _creationSocket.Close();
                }
            }
            finally
            {
                // This also runs after a successful return. From then on the returned connection
                // owns the socket, and Cancel must not shut it down.
                _creationSocket = null;
            }

            // failed to make a connection
            return null;
        }

        /// <summary>
        /// Shuts down the socket of an attempt still inside CreateConnection, if there is one.
        /// Exceptions are ignored because that socket may already be closed.
        /// </summary>
        public override void Cancel(bool force = false)
        {
            base.Cancel(force);

            try
            {
                if (_creationSocket != null)
                {
                    _creationSocket.Shutdown(BrConnectionDirection.Both);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
