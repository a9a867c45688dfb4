/*
 * Declares one asynchronous call over an ICommunicationByPJL link, with an optional cancellation
 * token, returning a bool after setting the current time.
 */
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL
{
    public interface ISyncDeviceDateTimePJLCommand
    {
        Task<bool> SetCurrentTimeAsync(ICommunicationByPJL communication, CancellationToken? token = null);
    }
}
