/*
 * Fills the IFaxMemoryInformationMibCommand and INotSupportedCommand roles with a QueryAsync that
 * throws NotSupportedException. Because the method is not async, the exception surfaces at the
 * call itself instead of through a returned task.
 */
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.FaxMemoryInformationMIB.Other
{
    public class NotSupportedFaxMemoryInformationMibCommand : IFaxMemoryInformationMibCommand, INotSupportedCommand
    {
        public Task<FaxMemoryInformation> QueryAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            throw new System.NotSupportedException();
        }
    }
}
