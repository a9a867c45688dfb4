using System;
using Rendatix.Common.DeviceControl;
using Rendatix.Environment;
using Rendatix.IO;

namespace Rendatix.Connection.Network
{
    /// <summary>
    /// Provides the SNMP protocol to use by operation Connect of BrSnmpClient.
    /// </summary>
    public class ZenreNiaSnmpClient : BrSnmpClient
    {
        /// <summary>
        /// SNMP agent port, reached over UDP.
        /// </summary>
        private const int PORT = 161;

        private IBrSocket _creationSocket;

        /// <summary>
        /// Initializes a new instance of the ZenreNiaSnmpClient for Windows system.
        /// </summary>
        public ZenreNiaSnmpClient()
        {
        }

        /// <summary>
        /// Returns null on failure with the socket closed. On success the connection takes over the
        /// socket.
        /// </summary>
        protected override IBrConnection CreateConnection(string hostName)
        {
            _creationSocket = null;
            try
            {
                // Unlike the scan-command client, nothing is awaited from the device here, so
                // success only means the socket was set up.
                _creationSocket = Current.NetworkClientFactory.CreateSocket(BrProtocolType.Udp);
                _creationSocket.Connect(hostName, PORT);
                return new ZenreNiaConnection(_creationSocket);
            }
            catch (Exception)
            {
                if (_creationSocket != null)
                    _creationSocket.Close();
            }
            finally
            {
                // Cleared so a later Cancel cannot shut down a socket the connection now owns.
                _creationSocket = null;
            }
            return null;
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
                // Errors are ignored since the connecting thread may close the socket at the same
                // time.
                if (_creationSocket != null)
                    _creationSocket.Shutdown(BrConnectionDirection.Both);
            }
            catch (Exception)
            {
            }
        }
    }
}
