/*
 * Runs SNMP exchanges with one device, each on a thread-pool task over a client built from the
 * injected factory for the device's address and the shared Port. A GET opens the client, links the
 * optional cancellation token to the client's Cancel, and lets a RendatixOIDs over that client
 * evaluate the objects with the factory's connection timeout and TryCount. A SET builds a
 * one-varbind SetRequest with a process-wide request ID and brackets the exchange between the
 * object's InitializeSet and EndSet. Port is static, so every instance talks to the same agent
 * port.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB;
using Norvirex.Common.DeviceControl;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDSetter;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore
{
    /// <summary>
    /// One SNMP exchange with a device: the OID objects are evaluated in order (RendatixOIDs) and
    /// each reads its own value from the returned container.
    /// </summary>
    public class SnmpCommunication
    {
        /// <summary>
        /// Used as the try count for both the GET evaluation and the SET request.
        /// </summary>
        private const int TryCount = 2;
        /// <summary>
        /// Shared by every instance. Interlocked.Increment gives concurrent SETs distinct IDs and
        /// returns the new value, so the first SET sends 2; after int.MaxValue the value wraps to
        /// int.MinValue.
        /// </summary>
        private static int requestId = 1;

        /// <summary>
        /// UDP port of the SNMP agent: 161, or the appSettings value "Query2.SnmpPort".
        /// </summary>
        public static int Port { get; set; } = ReadPort("Query2.SnmpPort", 161);

        /// <summary>
        /// Supplies both the client connection and the connection timeout below.
        /// </summary>
        private readonly IZenreNiaClientFactory _factory;

        public SnmpCommunication(IZenreNiaClientFactory factory, int bufferSize)
        {
            _factory = factory;
            BufferSize = bufferSize;
        }

        public int BufferSize { get; }

        /// <summary>
        /// Converts the factory's TimeSpan to whole milliseconds, dropping any fraction: 5 s gives
        /// 5000, and 1.5 ms gives 1.
        /// </summary>
        private int TimeoutMilliseconds => (int)_factory.ConnectionTimeout.TotalMilliseconds;

        public Task<RendatixOIDs> QueryMIBAsync(IBrIPAddress ipAddress, MIBQueryObject mib, CancellationToken? token = null)
        {
            // Wraps the single object in a one-element list, so both GET overloads share one path.
            return QueryMIBAsync(ipAddress, new List<MIBQueryObject>() { mib }, token);
        }

        public Task<RendatixOIDs> QueryMIBAsync(IBrIPAddress ipAddress, List<MIBQueryObject> mibs, CancellationToken? token = null)
        {
            return Task.Run(() =>
            {
                // A null token becomes CancellationToken.None, whose registration never fires. The
                // inner registration is disposed before the client, so a later cancel no longer
                // reaches this client.
                using (var client = new SnmpClient(_factory, ipAddress, Port))
                using ((token ?? CancellationToken.None).Register(client.Cancel))
                {
                    var oids = new RendatixOIDs(client);
                    oids.EvaluateOIDs(mibs, TimeoutMilliseconds, TryCount);
                    return oids;
                }
            });
        }

        /// <summary>
        /// Sends one SET; the result is the device's answer when it accepted the value, else null.
        /// </summary>
        public Task<BrSnmpResult> QueryMIBAsync(IBrIPAddress ipAddress, MIBSetObject mib, CancellationToken? token = null)
        {
            return Task.Run(() =>
            {
                using (var client = new SnmpClient(_factory, ipAddress, Port))
                using ((token ?? CancellationToken.None).Register(client.Cancel))
                {
                    // Runs before SetValue is read for the varbind; EndSet then gets the device's
                    // answer, and only after it is State checked.
                    mib.InitializeSet();
                    // Carries the next shared request ID and the community string "public".
                    var request = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.SetRequest, Interlocked.Increment(ref requestId), 0, "public");
                    request.AddVarbind(mib.Mib, mib.SetValue);
                    // Uses the same timeout and try count as the GET path.
                    var result = client.RequestGet(request, TimeoutMilliseconds, TryCount);
                    mib.EndSet(result);
                    // Null whenever the object does not end in Success, even when the device did
                    // answer.
                    return mib.State == FunctionState.Success ? result : null;
                }
            });
        }

        private static int ReadPort(string key, int defaultPort)
        {
            int port;
            // A missing key gives null, so TryParse fails and the default is used; "abc" also
            // gives 161. Any parsable int is taken as it is, including 0 or 70000.
            return int.TryParse(ConfigurationManager.AppSettings[key], out port) ? port : defaultPort;
        }
    }
}
