using System;
using System.Text;
using Rendatix.Common.DeviceControl;
using Rendatix.Environment;
using Rendatix.IO;

namespace Rendatix.Connection.Network
{
    /// <summary>
    /// Provides Scan Command protocol to use by operation "Connect" of BrScanCommandClient.
    /// </summary>
    public class ZenreNiaScanCommandClient : BrScanCommandClient
    {
        /// <summary>
        /// Scan commands use TCP on this port, and the device must greet with "+OK" before the link
        /// counts as open.
        /// </summary>
        private const int PORT = 54921;
        private IBrSocket _creationSocket;

        /// <summary>
        /// Initializes a new instance of the ZenreNiaScanCommandClient for Windows system.
        /// </summary>
        public ZenreNiaScanCommandClient()
        {
        }

        /// <summary>
        /// Returns null when connect, receive or the greeting check fails, closing the socket
        /// first.
        /// </summary>
        protected override IBrConnection CreateConnection(string hostName)
        {
            _creationSocket = null;
            try
            {
                _creationSocket = Current.NetworkClientFactory.CreateSocket(BrProtocolType.Tcp);
                _creationSocket.Connect(hostName, PORT);
                // Only one Receive of up to 256 bytes is checked. A greeting without "+OK" in that
                // first read fails the connect.
                byte[] data = new byte[256];
                int dataSize = _creationSocket.Receive(data);
                // Throwing sends failure through the same catch that closes the socket.
                if (!IsConnected(data, dataSize))
                    throw new Exception();
                return new ZenreNiaConnection(_creationSocket);
            }
            catch (Exception)
            {
                if (_creationSocket != null)
                    _creationSocket.Close();
            }
            finally
            {
                // From here the connection owns the socket, so Cancel must not shut it down.
                _creationSocket = null;
            }
            return null;
        }

        /// <summary>
        /// Decodes only the received bytes as UTF-8. Zero bytes gives an empty string and so false.
        /// </summary>
        private static bool IsConnected(byte[] data, int dataSize)
        {
            string receive = Encoding.UTF8.GetString(data, 0, dataSize);
            if (receive.Contains("+OK"))
                return true;
            return false;
        }
        
        /// <summary>
        /// Cancels the current runnning operation for this object.
        /// <para>
        /// This method is used both synchronously and asynchronously.
        /// By calling this method, blocking synchronous operations return false or Exception,
        /// asynchronous operations return OperationCanceledException
        /// if the operation is still running.
        /// </para>
        /// </summary>
        public override void Cancel()
        {
            base.Cancel();
            try
            {
                if (_creationSocket != null)
                    _creationSocket.Shutdown(BrConnectionDirection.Both);
            }
            catch (Exception)
            {
            }
        }
    }
}
