using System;

using Norvirex.Common.DeviceControl;
using Norvirex.IO;

namespace Norvirex.Connection.Network
{
    /// <summary>
    /// Network connection(snmp).
    /// </summary>
    public class ZenreNiaSnmpClient : BrSnmpClient
    {
        // Port number
        private const int PORT = 161;

        // Socket for the building of connection
        private IBrSocket _creationSocket;

        /// <summary>
        /// Constructor.<br/>
        /// </summary>
        public ZenreNiaSnmpClient()
        {

        }

        /// <summary>
        /// Establish a connection to the device.<br/>
        /// </summary>
        /// <param name="hostName">Device name or IP address in network</param>
        /// <returns>Instance in BrConnection</returns>
        protected override IBrConnection CreateConnection(String hostName)
        {
            // Reset so that Cancel only reaches the socket of an attempt in progress.
            _creationSocket = null;
            try
            {
                /////////////////////////////////////////////////////////////////////////
                // Create UDP socket
                _creationSocket = Environment.Current.NetworkClientFactory.CreateSocket(BrProtocolType.Udp);

                /////////////////////////////////////////////////////////////////////////
                // Establish connection

                // Connect to the SNMP port on the specified IP address
                _creationSocket.Connect(hostName, PORT);

                // Connect on a UDP socket sends nothing and only fixes the remote endpoint, so
                // reaching this line does not show that the device answers.
                return new ZenreNiaConnection(_creationSocket);
            }
            catch (Exception)
            {
                // Any failure closes the socket and yields null rather than an exception.
                if (_creationSocket != null)
                {
                    _creationSocket.Close();
                }
            }
            finally
            {
                // Also runs on success, leaving the socket to the returned connection.
                _creationSocket = null;
            }

            // failed to make a connection
            return null;
        }

        /// <summary>
        /// Shuts down a socket still being set up. Errors are ignored.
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
