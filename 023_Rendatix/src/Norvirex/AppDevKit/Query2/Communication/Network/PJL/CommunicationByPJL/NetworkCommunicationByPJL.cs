/*
 * Carries PJL commands to a network device by giving each one to a new TCP client from the factory
 * and turning the outcome into a BrCommunicationReceiveResult. The port is a static setting shared
 * by every instance. Failures become result codes, except cancellation, which propagates.
 */
using System;
using System.Configuration;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.PJL.CommunicationByPJL
{
    /// <summary>
    /// PJL to a network device over its raw port: one TCP connection per command.
    /// </summary>
    public class NetworkCommunicationByPJL : ICommunicationByPJL, IDisposable
    {
        /// <summary>
        /// TCP port of the raw/PJL service: 9100, or the appSettings value "Query2.PjlPort".
        /// </summary>
        public static int Port { get; set; } = ReadPort("Query2.PjlPort", 9100);

        private readonly IZenreNiaClientFactory _factory;
        private readonly IBrIPAddress _ipAddress;

        public NetworkCommunicationByPJL(IZenreNiaClientFactory factory, IBrIPAddress ipAddress)
        {
            _factory = factory;
            _ipAddress = ipAddress;
        }

        public TimeSpan CommunicationTimeout => _factory.ConnectionTimeout;

        public async Task<BrCommunicationReceiveResult> QueryAsync(PJLCommandBaseString pjlBaseString, CancellationToken? token = null)
        {
            try
            {
                var client = _factory.CreateTcpClient();
                // The response ID is passed only when a reply is needed; null makes the client
                // send without reading.
                var answer = await client.SendDataByPJLAsync(_ipAddress.GetIPAddressString(), pjlBaseString.SendPJLCommanString,
                    pjlBaseString.IsNeedResponce ? pjlBaseString.ResponcePJLCommanID : null, Port, token).ConfigureAwait(false);
                // An expected answer that comes back empty is reported as a timeout. This covers
                // both silence and a reply that lacks the ID.
                if (pjlBaseString.IsNeedResponce && string.IsNullOrEmpty(answer))
                {
                    return new BrCommunicationReceiveResult(BrCommunicationResult.ErrorTimeout);
                }
                return new BrCommunicationReceiveResult(BrCommunicationResult.Success, answer, Encoding.UTF8.GetBytes(answer));
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown to the caller instead of being folded into a failure
                // code below.
                throw;
            }
            catch (Exception)
            {
                // Any other exception, including the connect TimeoutException and socket errors,
                // becomes a failed-communication result.
                return new BrCommunicationReceiveResult(BrCommunicationResult.Error_FailedCommunication);
            }
        }

        public void Dispose()
        {
        }

        private static int ReadPort(string key, int defaultPort)
        {
            int port;
            // A missing or non-numeric setting falls back to the default. The value is read once,
            // when the type initialises the static property.
            return int.TryParse(ConfigurationManager.AppSettings[key], out port) ? port : defaultPort;
        }
    }
}
