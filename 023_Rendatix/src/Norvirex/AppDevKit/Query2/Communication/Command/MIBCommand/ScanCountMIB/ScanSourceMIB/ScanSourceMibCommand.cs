/*
 * Reads a device's scan source types over MIB, one OID per index. The indexed overload sends one
 * request and converts the raw reply with RawDataToScanSourceType.Change. The list overload calls
 * it for indexes 1 to 255 in order and collects the results until the first UnKnown. A device
 * therefore costs one request per source plus one more for the terminating index, or 255 requests
 * if UnKnown never appears.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB.ScanSourceMIB
{
    public class ScanSourceMIBCommand
    {
        /// <summary>
        /// Get Scanner source by index
        /// </summary>
        /// <param name="factory">connection factory.</param>
        /// <param name="ipAddress">ip address.</param>
        /// <param name="index">index.</param>
        /// <param name="token">CancellationToken.</param>
        /// <returns>Scanner source Type.</returns>
        public async Task<ScanSourceType> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            int index, CancellationToken? token = null)
        {
            // The index selects which scan count type entry the OID refers to.
            var oid = new OID_BrScanCountType(index);
            var mibRawData = await new SingleMibCommand()
                .SendAsync(factory, ipAddress, oid, token)
                .ConfigureAwait(false);

            // Any reply the converter does not recognize, including a missing one, is expected to
            // come back as UnKnown, which the list loop uses as its stop signal.
            return RawDataToScanSourceType.Change(mibRawData);
        }

        /// <summary>
        /// Query all ScanSoucrce.
        /// </summary>
        /// <param name="factory"><see cref="IZenreNiaClientFactory"/>.</param>
        /// <param name="ipAddress"><see cref="IBrIPAddress"/>.</param>
        /// <param name="token"><see cref="CancellationToken"/>.</param>
        /// <returns>ScanSourceType list.</returns>
        public async Task<List<ScanSourceType>> QueryAsync(
           IZenreNiaClientFactory factory,
           IBrIPAddress ipAddress,
           CancellationToken? token = null)
        {
            var list = new List<ScanSourceType>();
            // Requests are sent one after another, not in parallel, so the list keeps index order
            // and stops early.
            foreach (var index in Enumerable.Range(1, 255))
            {
                var type = await this.QueryAsync(factory, ipAddress, index, token)
                    .ConfigureAwait(false);
                //0の後にScanSourceが存在するパターンもあるため
                //UnKnownが出るまでスキャンする
                if (type == ScanSourceType.UnKnown)
                {
                    // UnKnown is not added, so the list holds only recognized types and can be
                    // empty if index 1 is UnKnown.
                    break;
                }
                list.Add(type);
            }

            return list;
        }
    }
}
