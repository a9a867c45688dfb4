/*
 * Sends the local time and offset to the device in a PJL DEFAULT DATETIMEOPT command and discards
 * the reply.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL
{
    public class SetDateTimeOptionPJLCommand : PJLCommandCommon
    {
        /// <summary>
        /// The time comes from DateTimeOffset.Now when the object is constructed, not when
        /// SetDateTimeAsync runs, so build it right before sending.
        /// </summary>
        public SetDateTimeOptionPJLCommand() : base($"@PJL DEFAULT DATETIMEOPT=\"{new DateTimeOffsetParser().ParseToStringForPJL(System.DateTimeOffset.Now)}\"")
        { }

        public async Task SetDateTimeAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            await QueryAsyncRawData(communication, token).ConfigureAwait(false);
        }
    }
}
