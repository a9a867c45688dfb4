/*
 * Reads the scan counter for one scan source from the device. The enum overload casts the source
 * type to int and delegates to the integer overload, which builds the counter OID for that source
 * and sends a single read.
 */
using System;
using System.Threading.Tasks;

using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB.ScanSourceMIB
{
    public class ScanCountMIBCommand
    {
        public async Task<int?> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, int sourceType, System.Threading.CancellationToken? token = null)
        {
            // A negative source type returns null without sending a request. ScanCountMibCommand
            // treats that the same as a counter the device did not report.
            if (sourceType < 0)
            {
                return null;
            }

            var counterItem = new OID_BrScanCountCounter(sourceType);

            return await new SingleMibCommand().SendAsync(factory, ipAddress, counterItem, token);
        }

        public async Task<int?> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, ScanSourceType sourceType, System.Threading.CancellationToken? token = null)
        {
            return await QueryAsync(factory, ipAddress, (int)sourceType, token);
        }
    }
}
