/*
 * Shared base for the status-query commands. It stores whether supplies may be queried and the
 * supply order, and builds the maintenance command's base string once so subclasses can list it
 * and test it for null. Subclasses supply the status query itself and the list of command strings.
 * QuerySuppliesAsync is the shared supply query they call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrInfoMaintenancePJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// IStatusInformationPJLCommand実装の共通クラス
    /// </summary>
    public abstract class StatusInformationPJLCommandCommon : IStatusInformationPJLCommand
    {
        public StatusInformationPJLCommandCommon(
            bool isSupportedQuerySupplies = true, List<SupplyBaseInformation> orderOfSuppliesList = null)
        {
            this.IsSupportedQuerySupplies = isSupportedQuerySupplies;
            this.SupplyBaseInformationList = orderOfSuppliesList;
            // The base string exists only when supply queries are supported. With false it stays
            // null; V3 uses that null to skip its supply query, and both subclasses filter it out
            // of their command lists.
            this.CommandBaseStrinOfNotifyBrMaintenancePJL = isSupportedQuerySupplies ?
                new NotifyBrMaintenancePJLCommand(orderOfSuppliesList).PjlCommandBaseString : null;

        }

        #region "public methods"

        public abstract Task<StatusInformation>
            QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);

        /// <summary>
        /// PJLCommandBaseStringオブジェクトのリストを取得します。
        /// </summary>
        public abstract List<PJLCommandBaseString> PjlCommandBaseStrings { get; }

        /// <summary>
        /// Returns null by default, and CreateSerializableObject treats null as no local message to
        /// store. V2 overrides it to return its resource.
        /// </summary>
        public virtual ILocalStatusMessage GetLocalStatusMessage()
        {
            return null;
        }

        #endregion

        #region "public properties"

        /// <summary>
        /// Suppliesの情報を要求するPJLをサポートするかどうかを取得します。
        /// </summary>
        public bool IsSupportedQuerySupplies { get;}

        /// <summary>
        /// Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply.SupplyBaseInformationのリストを取得します。
        /// </summary>
        public List<SupplyBaseInformation> SupplyBaseInformationList { get; }

        #endregion

        #region "protected methods"

        /// <summary>
        /// Suppliesの情報を取得します
        /// </summary>
        /// <param name="communication"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        protected async Task<List<SupplyStatus>> QuerySuppliesAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            // Checks only the list, not IsSupportedQuerySupplies, so a non-null list always
            // triggers the maintenance query. A null list yields an empty result without
            // contacting the device.
            if (this.SupplyBaseInformationList != null)
            {
                var notifyBrMaintenancePJLCommand = new NotifyBrMaintenancePJLCommand(this.SupplyBaseInformationList);
                return await notifyBrMaintenancePJLCommand.QueryAsync(communication, token);
            }
            else
            {
                return new List<SupplyStatus>();
            }
        }

        #endregion

        #region "protected properties"

        /// <summary>
        /// Null when supply queries were disabled at construction.
        /// </summary>
        protected PJLCommandBaseString CommandBaseStrinOfNotifyBrMaintenancePJL{ get; }

        #endregion
    }
}
