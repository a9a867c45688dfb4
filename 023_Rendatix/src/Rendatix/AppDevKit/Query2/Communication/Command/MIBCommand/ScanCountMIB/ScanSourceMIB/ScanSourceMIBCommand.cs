/*
 * Finds the scan source types a device exposes. The index overload reads one source type entry and
 * converts the raw reply with RawDataToScanSourceType.Change. The list overload walks indexes from
 * 1 upward and collects each type until the first UnKnown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB.ScanSourceMIB;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB.ScanSourceMIB
{
    public class ScanSourceMIBCommand
    {
        public async Task<ScanSourceType> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, int index,
            System.Threading.CancellationToken? token = null)
        {
            var sourceItem = new OID_BrScanCountType(index);

            var raw = await new SingleMibCommand().SendAsync(factory, ipAddress, sourceItem, token);

            return RawDataToScanSourceType.Change(raw);
        }

        public async Task<List<ScanSourceType>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress,
            System.Threading.CancellationToken? token = null)
        {
            var scanSourceTypeList = new List<ScanSourceType>();
            // At most 255 requests are sent, one after another. If entries 1 and 2 give known
            // types and entry 3 gives UnKnown, three reads happen and the list holds two items.
            foreach (var i in Enumerable.Range(1, 255))
            {
                var sourceType = await QueryAsync(factory, ipAddress, i, token);
                // UnKnown ends the walk, so no entry after the first unknown one is ever read,
                // even if the device has more.
                if (sourceType == ScanSourceType.UnKnown)
                {
                    break;
                }

                scanSourceTypeList.Add(sourceType);
            }

            return scanSourceTypeList;
        }
    }
}
