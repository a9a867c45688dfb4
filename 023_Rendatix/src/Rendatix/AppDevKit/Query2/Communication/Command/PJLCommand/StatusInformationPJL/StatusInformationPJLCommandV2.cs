/*
 * Implements the status query for devices without BrDevStatus support. The status code comes from
 * a USTATUS query, and the message text and status type are looked up by that code in a local
 * message resource. Supply levels come from the shared maintenance query. The command-string list
 * names BrDevStatus and, when supply queries are enabled, the maintenance command.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.UStatusOnPJL;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Common;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// v2用のIStatusInformationPJLCommand実装です  
    /// </summary>
    public class StatusInformationPJLCommandV2 : StatusInformationPJLCommandCommon
    {
        public StatusInformationPJLCommandV2(
            bool isSupportedQuerySupplies,
            List<SupplyBaseInformation> orderOfSuppliesList,
            ILocalStatusMessage localStatusMessage)
            : base(isSupportedQuerySupplies, orderOfSuppliesList)
        {
            this.LocalStatusMessage = localStatusMessage;
            var pjlCommandlist = new List<PJLCommandBaseString>
            {
                new BrDevStatusOnPJLCommand().PjlCommandBaseString,
                this.CommandBaseStrinOfNotifyBrMaintenancePJL,
            };
            // Nulls are dropped, so the list holds one entry when supply queries are disabled and
            // two otherwise.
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
            // UstatusCmdを使用し、StatusCodeを取得
            var uStatusCmd = new UStatusOnPJLCommand();
            // Only the status code of the parsed USTATUS response is used below.
            var statusInformation = await uStatusCmd.QueryAsync(communication, token);
            int statusCode = statusInformation.StatusCode;

            // 消耗品情報の問い合わせ。
            var suppliesStaus = await QuerySuppliesAsync(communication, token);

            // Without a message resource, the message is empty and the type is -1 cast to
            // StatusType, so a StatusInformation can still be built. The supply list from
            // QuerySuppliesAsync is empty when the supply list given at construction was null.
            var msg = this.LocalStatusMessage?.GetMessage(statusCode) ?? "";
            var type = this.LocalStatusMessage?.GetStatusType(statusCode) ?? (BRDevKitQueryCommonDataLib.CommonData.StatusType)(-1);

            return new StatusInformation(statusCode, msg, type, suppliesStaus);
        }

        /// <summary>
        /// PJLCommandBaseStringオブジェクトのリストを取得します。
        /// </summary>
        public override List<PJLCommandBaseString> PjlCommandBaseStrings { get; }

        /// <summary>
        /// Exposes the resource so CreateSerializableObject can record its device type and culture.
        /// </summary>
        public override ILocalStatusMessage GetLocalStatusMessage()
        {
            return this.LocalStatusMessage;
        }

        #region "private properties"

        private ILocalStatusMessage LocalStatusMessage { get;}

        #endregion
    }
}
