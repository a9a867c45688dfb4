/*
 * Interface for a command that queries the device at the given address for its scan counts and
 * returns them as a list of ScanCountInformation. Network access comes from the given factory, and
 * the token defaults to null.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

using Norvirex.AppDevKit.Query2.Device.ScanCountInfo;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.ScanCountMIB
{
    /// <summary>
    /// スキャンカウント情報取得MIBコマンドのInterface
    /// </summary>
    public interface IScanCountMibCommand
    {
        Task<List<ScanCountInformation>> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);
    }
}
