/*
 * Sends the local time to the device only when its function capabilities include TimeSync, using
 * the DATETIMEOPT set command, and returns true only when that command went out without an
 * exception.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DeviceFuncCapabilityPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL
{
    public class SyncDeviceDateTimePJLCommand : ISyncDeviceDateTimePJLCommand
    {
        public async Task<bool> SetCurrentTimeAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            // Any exception from either request is swallowed and reported as false, the same
            // result as a device without time-sync support.
            try
            {
                // ファンクションケーパビリティを取得します。
                var funcCapabilityResponse = await new DeviceFuncCapabilityPJLCommand().QueryAsync(communication, token).ConfigureAwait(false);
                // DATETIMEOPTがサポートしていない場合は何もせずに終了
                if (!funcCapabilityResponse.Contains(DeviceFunctionCapability.TimeSync)) return false;

                // Constructed here, after the capability query, so the time it carries is taken
                // just before sending.
                await new SetDateTimeOptionPJLCommand().SetDateTimeAsync(communication, token).ConfigureAwait(false);
                return true;
            }
            catch
            {
                // NoResponce(DIRECT SAVE)等はエラーが出る。現状無視する
                return false;
            }
        }
    }
}
