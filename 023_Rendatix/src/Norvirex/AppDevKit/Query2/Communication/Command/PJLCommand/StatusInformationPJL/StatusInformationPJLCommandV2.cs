using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.UStatusOnPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status.UStatus;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// The class that gets status information by PJL command.
    /// </summary>
    public class StatusInformationPJLCommandV2 : StatusInformationPJLCommandCommon
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusInformationPJLCommandV2"/> class.
        /// </summary>
        /// <param name="isSupportedQuerySupplies">If true get supply information.</param>
        /// <param name="orderOfSuppliesList">Supplies list to get information.</param>
        /// <param name="localStatusMessage">Instance of <see cref="LocalStatusMessage"/>.</param>
        /// <param name="isEnableDisplyaLifePageCount">If true enable to dispaly life page count in supplies.</param>
        /// <param name="supplyMethodType">The method the device treats the toner model.</param>
        public StatusInformationPJLCommandV2(bool isSupportedQuerySupplies, List<SuppliesBaseInformation> orderOfSuppliesList, ILocalStatusMessage localStatusMessage, bool isEnableDisplyaLifePageCount = default(bool), SuppliesMethodType supplyMethodType = SuppliesMethodType.Unknown)
            : base(isSupportedQuerySupplies, orderOfSuppliesList, isEnableDisplyaLifePageCount, supplyMethodType)
        {
            // This may be null. QueryAsync then falls back to an empty message and
            // StatusType.Unknown.
            this.LocalStatusMessage = localStatusMessage;

            var pjlCommandBaseStrings = new List<PJLCommandBaseString>
            {
                new UStatusOnPJLCommand().PjlCommandBaseString,
                this.CommandBaseStringOfNotifyBrMaintenancePJL,
            };

            // The maintenance entry is null when supplies are off and is removed here. The list
            // then holds only UStatus, or UStatus followed by maintenance, in command order.
            this.PjlCommandBaseStrings = pjlCommandBaseStrings.Where(c => c != null).ToList();
        }

        #region Public Method

        /// <summary>
        /// Queries the command.
        /// </summary>
        /// <param name="communication">Communication I/F class to execute PJL Command.</param>
        /// <param name="token">Cancellation token to cancel the operation.</param>
        /// <returns>
        /// Status Information.
        /// </returns>
        public override async Task<Device.StatusInfo.StatusInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            // The status code comes from UStatus before any supply query. Supply querying
            // therefore cannot delay or alter the status code.
            UStatusInformation uStatusInfo = await new UStatusOnPJLCommand().QueryAsync(communication, token).ConfigureAwait(false);
            int statusCode = uStatusInfo.StatusCode;

            // When supplies are off, an empty list is used with no device traffic. When on, a null
            // supply list also yields an empty list, via QuerySuppliesAsync.
            List<ISupplyStatus> supplyStatusList = this.IsSupportedQuerySupplies ? await this.QuerySuppliesAsync(communication, token).ConfigureAwait(false) : new List<ISupplyStatus>();

            string statusMessage = this.LocalStatusMessage?.GetMessage(statusCode) ?? "";
            var statusType = this.LocalStatusMessage?.GetStatusType(statusCode) ?? StatusType.Unknown;

            return new Device.StatusInfo.StatusInformation(statusCode, statusMessage, statusType, this.SupplyMethodType, supplyStatusList);
        }

        /// <summary>
        /// PJL base string list to be used, composed in order of command.
        /// </summary>
        public override List<PJLCommandBaseString> PjlCommandBaseStrings { get; }

        /// <summary>
        /// Get LocalStatusMessage instance.
        /// </summary>
        /// <returns> LocalStatusMessage instance. </returns>
        public override ILocalStatusMessage GetLocalStatusMessage()
        {
            return this.LocalStatusMessage;
        }

        #endregion // Public Method

        #region Private Properties

        /// <summary> Localize status message. </summary>
        private ILocalStatusMessage LocalStatusMessage { get; }

        #endregion // Private Properties

    }
}
