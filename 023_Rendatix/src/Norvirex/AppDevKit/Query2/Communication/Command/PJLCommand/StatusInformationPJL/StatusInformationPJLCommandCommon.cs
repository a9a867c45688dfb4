using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrInfoMaintenancePJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.UStatusOnPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Status.UStatus;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// Provides functionality common to PJL commands for getting status.
    /// </summary>
    public abstract class StatusInformationPJLCommandCommon : IStatusInformationPJLCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StatusInformationPJLCommandCommon"/> class.
        /// </summary>
        /// <param name="isSupportedQuerySupplies">If true get supply information.</param>
        /// <param name="orderOfSuppliesList">Supplies list to get information.</param>
        /// <param name="isEnableDisplyaLifePageCount">If true enable to dispaly life page count in supplies.</param>
        /// <param name="supplyMethodType">The method the device treats the toner model.</param>
        public StatusInformationPJLCommandCommon(bool isSupportedQuerySupplies = true, List<SuppliesBaseInformation> orderOfSuppliesList = null, bool isEnableDisplyaLifePageCount = default(bool), SuppliesMethodType supplyMethodType = SuppliesMethodType.Unknown)
        {
            this.IsSupportedQuerySupplies = isSupportedQuerySupplies;
            // The list is kept as given, with no copy and no null check. A null list means supply
            // queries return an empty list rather than contacting the device.
            this.SupplyBaseInformationList = orderOfSuppliesList;
            this.IsEnableDisplyaLifePageCount = isEnableDisplyaLifePageCount;
            this.SupplyMethodType = supplyMethodType;

            // The maintenance command string is built only when supplies are queried, so it stays
            // null otherwise. Derived classes that list it must drop the null entry, as V2 does.
            this.CommandBaseStringOfNotifyBrMaintenancePJL = this.IsSupportedQuerySupplies ? new NotifyBrMaintenancePJLCommand(this.SupplyBaseInformationList, this.IsEnableDisplyaLifePageCount).PjlCommandBaseString : null;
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
        public abstract Task<Device.StatusInfo.StatusInformation> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);

        /// <summary>
        /// PJL base string list to be used, composed in order of command
        /// </summary>
        public abstract List<PJLCommandBaseString> PjlCommandBaseStrings { get; }

        /// <summary>
        /// Get LocalStatusMessage instance of status code translation.
        /// </summary>
        /// <returns>LocalStatusMessage instance.</returns>
        public virtual ILocalStatusMessage GetLocalStatusMessage()
        {
            // The base returns null, meaning no localized message. Serialization then writes a
            // null message object for types that do not override this.
            return null;
        }

        #endregion // Public Method

        #region Public Properties

        /// <summary>
        /// Return Is Enable To Supported BrMaintenance Command
        /// <para>true = Support, false = Not Supported</para>
        /// </summary>
        public bool IsSupportedQuerySupplies { get; }

        /// <summary>
        /// If true , A device which is able to use displaying life count counts DisplayLifePageCount is enable in getting suppply information.
        /// </summary>
        public bool IsEnableDisplyaLifePageCount { get; }

        /// <summary>
        /// The method the device treates the toner model.
        /// </summary>
        public SuppliesMethodType SupplyMethodType { get; }

        /// <summary>
        /// Supplies list to get information.
        /// </summary>
        public List<SuppliesBaseInformation> SupplyBaseInformationList { get; }

        #endregion // Public Properties

        #region Protected Method

        /// <summary>
        /// Gets the information of device supply.
        /// </summary>
        /// <param name="communication">Communication I/F class to execute PJL Command.</param>
        /// <param name="token">Cancellation token to cancel the operation.</param>
        /// <returns>Device supply information.</returns>
        protected async Task<List<ISupplyStatus>> QuerySuppliesAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            // A null supply list skips the device round trip entirely. A non-null but empty list
            // still sends the maintenance command.
            if (this.SupplyBaseInformationList != null)
            {
                // A fresh command is built per query from the same list and flag that the
                // constructor used. The query therefore matches
                // CommandBaseStringOfNotifyBrMaintenancePJL.
                return await new NotifyBrMaintenancePJLCommand(this.SupplyBaseInformationList, this.IsEnableDisplyaLifePageCount).QueryAsync(communication, token).ConfigureAwait(false);
            }

            // An empty list, not null, so callers can enumerate the result without a null check.
            return new List<ISupplyStatus>();
        }

        #endregion // Protected Method

        #region Protected Properties

        /// <summary>
        /// PJL base string of BrInfoMaintenance command composed in order of supplies assumed using this class
        /// </summary>
        protected PJLCommandBaseString CommandBaseStringOfNotifyBrMaintenancePJL { get; }

        #endregion // Protected Properties
    }
}
