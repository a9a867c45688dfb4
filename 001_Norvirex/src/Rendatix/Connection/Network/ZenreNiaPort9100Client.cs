using System;
using Rendatix.Common.DeviceControl;
using Rendatix.Environment;
using Rendatix.IO;

namespace Rendatix.Connection.Network
{
    /// <summary>
    /// Provides the Port9100 protocol to use by operation "Connect" of <see cref="BrPort9100Client"/>.
    /// </summary>
    public class ZenreNiaPort9100Client : BrPort9100Client
    {
        /// <summary>
        /// Raw print data goes over TCP to this fixed port; nothing is read from the device after
        /// connect.
        /// </summary>
        private const int PORT = 9100;
        private IBrSocket _creationSocket;

        /// <summary>
        /// Initializes a new instance of the <see cref="ZenreNiaPort9100Client"/> for Windows system.
        /// </summary>
        public ZenreNiaPort9100Client()
        {
        }

        /// <summary>
        /// The socket sits in a field only while connecting, so Cancel on another thread can shut
        /// down a blocking Connect. Returns null on any failure, with the socket closed.
        /// </summary>
        protected override IBrConnection CreateConnection(string hostName)
        {
            _creationSocket = null;
            try
            {
                _creationSocket = Current.NetworkClientFactory.CreateSocket(BrProtocolType.Tcp);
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
                // Cleared on both paths: once returned, the socket belongs to the
                // ZenreNiaConnection and Cancel must no longer reach it.
                _creationSocket = null;
            }
            return null;
        }

        /// <summary>
        /// Cancels the current runnning operation for this object.
        /// <para>
        /// This method is used both synchronously and asynchronously.
        /// By calling this method, blocking synchronous operations return false or Exception,
        /// asynchronous operations return <see cref="OperationCanceledException"/>
        /// if the operation is still running.
        /// </para>
        /// </summary>
        public override void Cancel()
        {
            base.Cancel();
            try
            {
                // Errors are ignored because the connecting thread may close or release the socket
                // at the same moment.
                if (_creationSocket != null)
                    _creationSocket.Shutdown(BrConnectionDirection.Both);
            }
            catch (Exception)
            {
            }
        }
    }
}
