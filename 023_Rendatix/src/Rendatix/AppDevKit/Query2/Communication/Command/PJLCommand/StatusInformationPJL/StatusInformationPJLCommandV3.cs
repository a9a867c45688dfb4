/*
 * Implements the status query for devices that answer BrDevStatus. Status code, message and type
 * all come from that one response, so no local message resource is needed. Supplies are queried
 * only when supply queries were enabled at construction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// v3用のIStatusInformationPJLCommand実装です
    /// </summary> 
    public class StatusInformationPJLCommandV3 : StatusInformationPJLCommandCommon
    {
        public StatusInformationPJLCommandV3(
            bool isSupportedQuerySupplies,
            List<SupplyBaseInformation> orderOfSuppliesList)
            : base(isSupportedQuerySupplies, orderOfSuppliesList)
        {
            var pjlCommandlist = new List<PJLCommandBaseString>
            {
                new BrDevStatusOnPJLCommand().PjlCommandBaseString,
                this.CommandBaseStrinOfNotifyBrMaintenancePJL,
            };
            // Same list as V2: the null maintenance base string is dropped when supply queries are
            // disabled, leaving one entry instead of two.
            this.PjlCommandBaseStrings = pjlCommandlist.Where(c => c != null).ToList();

        }

        /// <summary>
        /// StatusInformationを取得します。
        /// </summary>
        /// <param name="communication"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public override async Task<StatusInformation>
            QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            // BrDevStatusコマンドで、BrDevStatusInformationオブジェクトを取得
            var brDevStatusCmd = new BrDevStatusOnPJLCommand();
            // Unlike V2, the device provides the message and status type directly.
            var brDevStatusInfo = await brDevStatusCmd.QueryAsync(communication, token);

            // 消耗品情報の問い合わせ。
            var suppliesStaus = this.CommandBaseStrinOfNotifyBrMaintenancePJL == null ? new List<SupplyStatus>() : await QuerySuppliesAsync(communication, token);

            // The supply query was skipped, giving an empty list, when the maintenance base string
            // is null; the base constructor sets it to null when isSupportedQuerySupplies was
            // false. Otherwise QuerySuppliesAsync may still return an empty list for a null supply
            // list.
            return new StatusInformation(
                brDevStatusInfo.StatusCode,
                brDevStatusInfo.StatusMessage,
                brDevStatusInfo.StatusType,
                suppliesStaus);
        }

        /// <summary>
        /// PJLCommandBaseStringオブジェクトのリストを取得します。
        /// </summary>
        public override List<PJLCommandBaseString> PjlCommandBaseStrings { get; }
    }
}
