/*
 * Reads the scan counter for one scan source type with a single MIB request whose OID is indexed
 * by that type.
 */
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB.ScanSourceMIB
{
    public class ScanCountMIBCommand
    {
        public Task<int?> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, int sourceType, CancellationToken? token = null)
        {
            // A negative index has no counter, so null comes back as a completed task and the
            // device is never contacted; for example, a sourceType of -1 yields null.
            if (sourceType < 0)
            {
                return Task.FromResult<int?>(null);
            }
            var mib = new OID_BrScanCountCounter(sourceType);

            var command = new SingleMibCommand();
            return command.SendAsync(factory, ipAddress, mib, token);
        }

        public Task<int?> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, ScanSourceType sourceType, CancellationToken? token = null)
        {
            // Casts the enum to its integer value and reuses the index overload, so the negative
            // check applies here too.
            return this.QueryAsync(factory, ipAddress, (int)sourceType, token);
        }
    }
}
