using System;
using System.Text;

using Norvirex.Common.DeviceControl;
using Norvirex.IO;

namespace Norvirex.Connection.Network
{
    /// <summary>
    /// Network scan command connection.
    /// </summary>
    public class ZenreNiaScanCommandClient : BrScanCommandClient
    {
        // Port number
        private static readonly int PORT = 54921;

        // Socket for the building of connection
        private IBrSocket _creationSocket;

        /// <summary>
        /// Constructor.<br/>
        /// </summary>
        public ZenreNiaScanCommandClient()
        {

        }

        /// <summary>
        /// Establish a connection to the device.<br/>
        /// </summary>
        /// <param name="hostName">Device name or IP address in network</param>
        /// <returns>Instance in BrConnection</returns>
        protected override IBrConnection CreateConnection(String hostName)
        {
            // Reset so that Cancel only reaches a socket still being set up.
            _creationSocket = null;
            try
            {
                /////////////////////////////////////////////////////////////////////////
                // Create TCP socket
                _creationSocket = Environment.Current.NetworkClientFactory.CreateSocket(BrProtocolType.Tcp);

                /////////////////////////////////////////////////////////////////////////
                // Establish connection

                // Connect to port specified on the specified IP address
                _creationSocket.Connect(hostName, PORT);

                /////////////////////////////////////////////////////////////////////////
                // Check response
                byte[] buffer = new byte[256];
                // Only this one read of at most 256 bytes is checked. A greeting that arrives
                // split across reads fails the handshake.
                int bufferSize = _creationSocket.Receive(buffer);
                if (!IsConnected(buffer, bufferSize))
                {
                    // Sends a rejected greeting through the same close-and-return-null path as
                    // socket errors.
                    throw new Exception();
                }

                return new ZenreNiaConnection(_creationSocket);
            }
            catch (Exception)
            {
                if (_creationSocket != null)
                {
                    _creationSocket.Close();
                }
            }
            finally
            {
                // Runs on success too. The socket now belongs to the returned connection.
                _creationSocket = null;
            }

            // failed to make a connection
            return null;
        }

        // This checks whether data is "+OK" or not.
        private static bool IsConnected(byte[] data, int dataSize)
        {
            // Only the bytes actually received are decoded. "+OK" anywhere in them counts as
            // success, and zero bytes gives an empty string and false.
            String strData = Encoding.UTF8.GetString(data, 0, dataSize);
            if (strData.Contains("+OK"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shuts down a socket still waiting on connect or on the greeting. Exceptions are ignored
        /// because it may already be closed.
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
