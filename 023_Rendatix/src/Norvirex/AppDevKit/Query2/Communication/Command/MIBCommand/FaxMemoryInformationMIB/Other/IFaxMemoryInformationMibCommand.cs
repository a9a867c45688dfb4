/*
 * Contract for a command that reads fax memory information from the device at an IP address, using
 * the factory's network clients; the token is optional.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other
{
    public interface IFaxMemoryInformationMibCommand
    {
        Task<FaxMemoryInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null);
    }
}
