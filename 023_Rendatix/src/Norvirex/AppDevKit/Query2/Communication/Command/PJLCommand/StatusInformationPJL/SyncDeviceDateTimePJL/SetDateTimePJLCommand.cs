/*
 * Sends the local time and offset to the device in a PJL DEFAULT DATETIME command and discards the
 * reply.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL
{
    public class SetDateTimePJLCommand : PJLCommandCommon
    {
        /// <summary>
        /// The embedded time is fixed at construction, so a reused instance sends that same time
        /// again.
        /// </summary>
        public SetDateTimePJLCommand() : base($"@PJL DEFAULT DATETIME=\"{new DateTimeOffsetParser().ParseToStringForPJL(DateTimeOffset.Now)}\"")
        { }

        public async Task SetDateTimeAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            await QueryAsyncRawData(communication, token).ConfigureAwait(false);
        }
    }
}
