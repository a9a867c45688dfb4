/*
 * Supplies BrSnmpClient with a lazily opened UDP connection to one device address and port, reused
 * for every request until Dispose drops it.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore
{
    /// <summary>
    /// SNMP client for one device: a UDP socket from the factory, kept for all requests.
    /// </summary>
    public class SnmpClient : BrSnmpClient
    {
        private readonly IZenreNiaClientFactory _factory;
        private readonly IBrIPAddress _ipAddress;
        private readonly int _port;
        private IBrSocket _socket;
        private IBrConnection _connection;

        public SnmpClient(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, int port)
        {
            _factory = factory;
            _ipAddress = ipAddress;
            _port = port;
        }

        protected override IBrConnection GetConnection()
        {
            // The socket is created and connected on first use only, and later calls return the
            // same connection. If Connect throws, _connection stays null and the next call tries
            // again with a new socket.
            if (_connection == null)
            {
                _socket = _factory.CreateSocket();
                _socket.Connect(_ipAddress, _port);
                _connection = new BrSocketConnection(_socket);
            }
            return _connection;
        }

        public override void Dispose()
        {
            // Clearing both fields lets a later GetConnection open a fresh socket after Dispose.
            _socket?.Dispose();
            _socket = null;
            _connection = null;
        }
    }
}
