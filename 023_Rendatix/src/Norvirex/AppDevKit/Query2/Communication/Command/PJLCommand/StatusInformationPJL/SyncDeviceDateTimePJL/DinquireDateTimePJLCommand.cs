/*
 * Reads the device's current date and time with a fixed DINQUIRE DATETIME PJL request and parses
 * the reply through DateTimeOffsetParser.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL
{
    public class DinquireDateTimePJLCommand : PJLCommandCommon
    {
        public DinquireDateTimePJLCommand() : base("@PJL DINQUIRE DATETIME", "@PJL DINQUIRE DATETIME")
        { }

        public async Task<DateTimeOffset> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            var data = await QueryAsyncRawData(communication, token).ConfigureAwait(false);
            // A reply that cannot be parsed raises CommandResponceParseException instead of
            // returning a default time.
            return new DateTimeOffsetParser().ParseToDateTimeOffset(data.DataStringWithoutPjlCommand);
        }
    }
}
