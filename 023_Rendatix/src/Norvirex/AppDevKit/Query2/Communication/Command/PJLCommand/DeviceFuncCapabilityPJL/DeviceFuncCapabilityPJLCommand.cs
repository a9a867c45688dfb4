using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DeviceFuncCapabilityPJL
{
    /// <summary>
    /// Asks the device which optional PJL functions (TIMESYNC, PAGECNTFUNC, SUPPLYTYPE) it has.
    /// The command name is not in the repo; chosen here (see README).
    /// </summary>
    public class DeviceFuncCapabilityPJLCommand : PJLCommandCommon
    {
        public DeviceFuncCapabilityPJLCommand() : base("@PJL INFO FUNCCAPABILITY", "@PJL INFO FUNCCAPABILITY")
        {
        }

        public async Task<DeviceFunctionCapability[]> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            var data = await QueryAsyncRawData(communication, token).ConfigureAwait(false);
            return new DeviceFunctionCapabilitiesParser().Parse(data.DataStringWithoutPjlCommand).ToArray();
        }
    }
}
