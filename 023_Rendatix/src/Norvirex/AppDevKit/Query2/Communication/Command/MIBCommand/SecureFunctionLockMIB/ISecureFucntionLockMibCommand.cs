/*
 * Interface for a MIB command that reads function lock information from the device at an IP
 * address and returns one SecureFucntionLockInformation. Network access comes from the given
 * factory, and the token defaults to null.
 */
using System.Threading;
using System.Threading.Tasks;

using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using static Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.SecureFunctionLockMIB
{
    /// <summary>
    /// 機能ロック情報取得用MIBInterface
    /// </summary>
    public interface ISecureFucntionLockMibCommand
    {
        Task<SecureFucntionLockInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);

    }
}
