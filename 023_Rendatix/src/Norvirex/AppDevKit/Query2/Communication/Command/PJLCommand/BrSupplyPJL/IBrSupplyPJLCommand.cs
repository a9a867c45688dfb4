/*
 * Interface for a PJL command that queries supply information over a PJL channel and returns one
 * BrSupplyPJLCommandResponse.
 */
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.BrSupplyPJL
{
    public interface IBrSupplyPJLCommand
    {
        Task<BrSupplyPJLCommandResponse> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);

    }
}
