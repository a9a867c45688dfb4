using System;
using System.Net.Sockets;

using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.DataControl;
using Norvirex.IO;

namespace Norvirex.Connection.Network
{
    /// <summary>
    /// Network connection(port9100).
    /// </summary>
    public class ZenreNiaPort9100Client : BrPort9100Client
    {
        // Port number
        private const int PORT = 9100;

        // Socket for the building of connection
        private IBrSocket _creationSocket;

        /// <summary>
        /// Constructor.<br/>
        /// </summary>
        public ZenreNiaPort9100Client()
        {

        }

        /// <summary>
        /// Establish a connection to the device.<br/>
        /// </summary>
        /// <param name="hostName">Device name or IP address in network</param>
        /// <returns>Instance in BrConnection</returns>
        protected override IBrConnection CreateConnection(String hostName)
        {
            // Reset so that Cancel only ever reaches a socket whose connection attempt is still
            // running.
            _creationSocket = null;
            try
            {
                /////////////////////////////////////////////////////////////////////////
                // Create TCP socket
                _creationSocket = Environment.Current.NetworkClientFactory.CreateSocket(BrProtocolType.Tcp);

                /////////////////////////////////////////////////////////////////////////
                // Establish connection

                // Connect to Port9100 on the specified IP address
                _creationSocket.Connect(hostName, PORT);

                // This doesn't wait for an answer from device.
                return new ZenreNiaConnection(_creationSocket);
            }
            catch (Exception)
            {
                // Unlike the LPR client, no linger or timeout is set. On any failure the socket is
                // closed and null is returned instead of an exception.
                if (_creationSocket != null)
                {
                    _creationSocket.Close();
                }
            }
            finally
            {
                // Also runs on success, handing the socket to the returned connection so a later
                // Cancel leaves it alone.
                _creationSocket = null;
            }

            // failed to make a connection
            return null;
        }

        /// <summary>
        /// Shuts down the socket of an in-progress attempt. Errors from a socket that is already
        /// closed are ignored.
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
