using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DeviceFuncCapabilityPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.LifePageCountPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SupplyMethodPJL;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Command.Common.Message;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrInfoMaintenancePJL;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.UStatusOnPJL;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// Probes the connected device with PJL queries and picks the status command class it supports.
    /// It also converts that choice to and from its serializable form.
    /// </summary>
    public class StatusInformationPJLCommadCreater
    {
        // ================================================================
        // Public Method
        // ================================================================
        #region Public Method

        /// <summary>
        /// Creates IStatusInformationPJLCommand instance.
        /// </summary>
        /// <param name="communication"> Communication I/F class to execute PJL Command. </param>
        /// <param name="culture">Current culture.</param>
        /// <param name="token"> Cancellation token to cancel the operation. </param>
        /// <returns> Instance of IStatusInformationPJLCommand. </returns>
        public async Task<IStatusInformationPJLCommand> CreateAsync(ICommunicationByPJL communication, CultureInfo culture = null, CancellationToken? token = null)
        {
            // To search unsupported model more quickly at first
            if (!await IsSupportedModelInfoPJLCommandAsync(communication, token).ConfigureAwait(false))
            {
                // Unsupported devices still get a printer-type message object, so status codes can
                // be translated. Supply querying is turned off and the supply list is null.
                var unsupportedStatusMessage = new LocalStatusMessage(DeviceType.Printer, culture);
                return new StatusInformationPJLCommandV2(false, null, unsupportedStatusMessage);
            }

            // Get DeviceFuncCapability
            var funcCapabilities = await new DeviceFuncCapabilityPJLCommand().QueryAsync(communication, token).ConfigureAwait(false);
            // The life-page-count query is sent only when the device reports that capability.
            // Otherwise the flag is false and no extra round trip is made.
            bool isEnableDisplasyLifePageCount = funcCapabilities.Any(c => c == DeviceFunctionCapability.LifePageCountFunction) ? await new LifePageCountPJLCommand().QueryIsEnableDisplayLifePageCountAsync(communication, token).ConfigureAwait(false) : false;
            // The supply method is queried only when advertised and falls back to Unknown. It has
            // to be known before line 185, which uses it to build the supply list.
            var supplyMethod = funcCapabilities.Any(c => c == DeviceFunctionCapability.SupplyMethodType) ? await new SupplyMethodPJLCommand().QueryAsync(communication, token).ConfigureAwait(false) : SuppliesMethodType.Unknown;

            // Model info is queried in full here after the earlier probe. Its supply order and
            // device type feed the supply list and the message language set.
            var modelInfo = await new ModelInfoPJLCommand().QueryAsync(communication, token).ConfigureAwait(false);
            var orderOfSupplies = DeviceInformationHelper.ToSupplyBaseInformation(modelInfo.OrderOfSupply, supplyMethod).ToList();
            var localStatusMessage = new LocalStatusMessage(modelInfo.DeviceType, culture);

            // The maintenance probe is sent with the real supply order and with the
            // life-page-count flag false. Its result alone decides whether supplies are queried
            // later.
            bool isSupportedBrMaintenancePJLCommand = await IsSupportedBrMaintenancePJLCommandAsync(communication, orderOfSupplies, token).ConfigureAwait(false);
            // Devices without BrDevStatusOn fall back to V2, which uses UStatus and keeps a local
            // message. Only V2 receives localStatusMessage.
            if (!await IsSupportedBrDevStatusOnPJLCommandAsync(communication, token).ConfigureAwait(false))
            {
                return new StatusInformationPJLCommandV2(isSupportedBrMaintenancePJLCommand, orderOfSupplies, localStatusMessage, isEnableDisplasyLifePageCount, supplyMethod);
            }

            // V3 takes no local message object. After a round trip through serialization, its
            // LocalStatusMessageSerializableObject is null.
            return new StatusInformationPJLCommandV3(isSupportedBrMaintenancePJLCommand, orderOfSupplies, isEnableDisplasyLifePageCount, supplyMethod);
        }

        /// <summary>
        /// Document Scanner CreateAsync.
        /// </summary>
        /// <param name="communication"> Communication I/F class to execute PJL Command. </param>
        /// <param name="culture">Current culture.</param>
        /// <param name="token"> Cancellation token to cancel the operation. </param>
        /// <returns> Instance of IStatusInformationPJLCommand. </returns>
        public async Task<IStatusInformationPJLCommand> CreateForDocumentScannerAsync(ICommunicationByPJL communication, CultureInfo culture = null, CancellationToken? token = null)
        {
            // To search unsupported model more quickly at first
            var localStatusMessage = new LocalStatusMessage(DeviceType.Scanner, culture);
            // Scanners are only probed for UStatus. The message object is created before the probe
            // but is used only on success.
            if (!await IsSupportedUStatusOnPJLCommandAsync(communication, token).ConfigureAwait(false))
            {
                // Unlike the printer path, an unsupported scanner throws instead of returning a
                // fallback command.
                throw new Exception("The specified device does not support status acquisition.");
            }

            // Supplies are always off for scanners. An empty list, not null, is passed, so the
            // saved setup restores an empty supply list.
            return new StatusInformationPJLCommandV2(false, new List<SuppliesBaseInformation>(), localStatusMessage);
        }

        /// <summary>
        /// Creates command serializable object.
        /// </summary>
        /// <param name="command">Command.</param>
        /// <returns>Command serializable object.</returns>
        public StatusInformationPJLCommandSerializableObject CreateSerializableObject(IStatusInformationPJLCommand command)
        {
            // GetLocalStatusMessage is called up to four times. All fields are read from whatever
            // it returns, and a null result stores a null message object.
            return new StatusInformationPJLCommandSerializableObject
            {
                ClassName = command.GetType().Name,
                OrderOfSuppliesList = command.SupplyBaseInformationList,
                IsSupportedBrMaintenancePJLCommand = command.IsSupportedQuerySupplies,
                IsEnableDisplyaLifePageCount = command.IsEnableDisplyaLifePageCount,
                SupplyMethodType = command.SupplyMethodType,
                LocalStatusMessageSerializableObject = command.GetLocalStatusMessage() == null ? null : new LocalStatusMessageSerializableObject
                {
                    ClassName = command.GetLocalStatusMessage().GetType().Name,
                    DeviceType = command.GetLocalStatusMessage().DeviceType,
                    CultureInfo = command.GetLocalStatusMessage().Culture,
                }
            };
        }

        /// <summary>
        /// Creates instance.
        /// </summary>
        /// <param name="obj">Serialize object.</param>
        /// <returns>Instance.</returns>
        public IStatusInformationPJLCommand Create(StatusInformationPJLCommandSerializableObject obj)
        {
            // Matching is by short type name only, so renaming either class makes previously saved
            // objects unrecognised.
            if (obj.ClassName == typeof(StatusInformationPJLCommandV3).Name)
            {
                return new StatusInformationPJLCommandV3(obj.IsSupportedBrMaintenancePJLCommand, obj.OrderOfSuppliesList, obj.IsEnableDisplyaLifePageCount, obj.SupplyMethodType);
            }
            else if (obj.ClassName == typeof(StatusInformationPJLCommandV2).Name)
            {
                // This assumes the saved message object is non-null. Every V2 built by this class
                // gets a non-null message, and CreateSerializableObject then stores one.
                var localStatusMessage = new LocalStatusMessage(obj.LocalStatusMessageSerializableObject.DeviceType, obj.LocalStatusMessageSerializableObject.CultureInfo);
                return new StatusInformationPJLCommandV2(obj.IsSupportedBrMaintenancePJLCommand, obj.OrderOfSuppliesList, localStatusMessage, obj.IsEnableDisplyaLifePageCount, obj.SupplyMethodType);
            }

            // An unknown or null class name yields null rather than an exception.
            return null;
        }

        #endregion // Public Method

        // ================================================================
        // Private Method
        // ================================================================
        #region Private Method

        /// <summary>
        /// Determines whether command is supported PJL Command or PJL Query.
        /// </summary>
        /// <param name="pjlCommand"> PJL <see cref="IPJLCommand"/> Command. </param>
        /// <param name="communication"> Communication I/F class to execute PJL Command. </param>
        /// <param name="token"> Cancellation token to cancel the operation. </param>
        /// <returns> Whether command is supported or not </returns>
        private async Task<bool> IsSupportedPJLCommandAsync(IPJLCommand pjlCommand, ICommunicationByPJL communication, CancellationToken? token = null)
        {
            // Support is judged by whether the raw query completes. The response content is not
            // inspected.
            try
            {
                await pjlCommand.QueryAsyncRawData(communication, token).ConfigureAwait(false);
                return true;
            }
            catch (Communication.Common.Parser.Common.CommandResponceParseException)
            {
                // A response that cannot be parsed counts as not supported rather than failing the
                // whole detection.
                return false;
            }
            catch (PJLCommandException ex) when (ex.Result == BrCommunicationResult.ErrorTimeout || ex.Result == BrCommunicationResult.Error_Qustion)
            {
                // Only timeout and question errors mean not supported. Any other PJL failure or
                // cancellation propagates to the caller.
                return false;
            }
        }

        /// <summary>
        /// Determines whether the PJL Command (<see cref="ModelInfoPJLCommand"/>) is supported or not.
        /// </summary>
        /// <param name="communication"> Communication I/F class to execute PJL Command. </param>
        /// <param name="token"> Cancellation token to cancel the operation. </param>
        /// <returns> Whether the PJL Command (<see cref="ModelInfoPJLCommand"/>) is supported or not. </returns>
        private Task<bool> IsSupportedModelInfoPJLCommandAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            return this.IsSupportedPJLCommandAsync(new ModelInfoPJLCommand(), communication, token);
        }

        /// <summary>
        /// Determines whether the PJL Command <see cref="NotifyBrMaintenancePJLCommand"/> is supported or not.
        /// </summary>
        /// <param name="communication"> Communication I/F class to execute PJL Command. </param>
        /// <param name="orderOfSupply"> Order of supplies. </param>
        /// <param name="token"> Cancellation token to cancel the operation. </param>
        /// <returns> Whether the PJL Command <see cref="NotifyBrMaintenancePJLCommand"/> is supported or not. </returns>
        private Task<bool> IsSupportedBrMaintenancePJLCommandAsync(ICommunicationByPJL communication, List<SuppliesBaseInformation> orderOfSupply, CancellationToken? token = null)
        {
            return this.IsSupportedPJLCommandAsync(new NotifyBrMaintenancePJLCommand(orderOfSupply, false), communication, token);
        }

        /// <summary>
        /// Determines whether the PJL Command <see cref="BrDevStatusOnPJLCommand"/> is supported or not.
        /// </summary>
        /// <param name="communication"> Communication I/F class to execute PJL Command. </param>
        /// <param name="token"> Cancellation token to cancel the operation. </param>
        /// <returns> Whether the PJL Command <see cref="BrDevStatusOnPJLCommand"/> is supported or not. </returns>
        private Task<bool> IsSupportedBrDevStatusOnPJLCommandAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            return this.IsSupportedPJLCommandAsync(new BrDevStatusOnPJLCommand(), communication, token);
        }

        /// <summary>
        /// Determines whether the PJL Command <see cref="UStatusOnPJLCommand"/> is supported or not.
        /// </summary>
        /// <param name="communication"> Communication I/F class to execute PJL Command. </param>
        /// <param name="token"> Cancellation token to cancel the operation. </param>
        /// <returns> Whether the PJL Command <see cref="UStatusOnPJLCommand"/> is supported or not. </returns>
        private Task<bool> IsSupportedUStatusOnPJLCommandAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            return this.IsSupportedPJLCommandAsync(new UStatusOnPJLCommand(), communication, token);
        }
        #endregion // Private Method
    }
}
