/*
 * Declares one asynchronous query over an ICommunicationByPJL link, with an optional cancellation
 * token, that yields a bool about life page count display.
 */
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.LifePageCountPJL
{
    public interface ILifePageCountPJLCommand
    {
        Task<bool> QueryIsEnableDisplayLifePageCountAsync(ICommunicationByPJL communication, CancellationToken? token = null);
    }
}
