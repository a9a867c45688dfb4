/*
 * Decides which status-query command a device supports by probing it with PJL queries, and
 * converts such a command to and from a serializable record. CreateAsync probes model info first;
 * if that fails, the result is a V2 command with no supply list. If it succeeds, the model info
 * supplies the supply order and device type. The maintenance and BrDevStatus probes then choose
 * between V3, which takes status text from the device, and V2, which looks it up locally.
 * CreateSerializableObject and Create are inverse steps keyed on the runtime class name, so a
 * stored record rebuilds a command without talking to the device.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Rendatix.AppDevKit.Common;
using Rendatix.AppDevKit.Query2.Communication.Command.Common.Message;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.ModelInfoPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrDevStatusOnPJL;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.BrInfoMaintenancePJL;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Common;
using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL
{
    /// <summary>
    /// IUStatusPJLCommandインスタンスの生成をおこなうクラスです。
    /// </summary>
    public class StatusInformationPJLCommadCreater
    {
        /// <summary>
        ///　 IStatusInformationPJLCommandインスタンスの生成を行います。
        ///  機器への問い合わせが発生します。
        /// </summary>
        /// <param name="communication"></param>
        /// <param name="culture"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<IStatusInformationPJLCommand> CreateAsync(
            ICommunicationByPJL communication, CultureInfo culture = null, CancellationToken? token = null)
        {
            // Each probe sends a real query, and a timeout counts as unsupported. An unresponsive
            // device therefore ends at this first probe and takes the fallback below.
            var isModelInfoPJL = await this.IsSupportedModelInfoPJLCommandAsync(communication, token);

            // モデル情報PJLコマンドが使用できない場合は、v2で使用するオブジェクトを生成し返す。
            if (isModelInfoPJL == false)
            {
                // Without model info the device type is unknown, so the message resource is built
                // for MFC. Passing false and null means no supply query runs and the supply list
                // comes back empty at query time.
                var statusMessage = new LocalStatusMessage(BRDevKitQueryCommonDataLib.CommonData.DeviceType.MFC, culture);
                return new StatusInformationPJLCommandV2(false, null, statusMessage);
            }

            // Model info is queried a second time, now parsed, because the probe only checked that
            // the raw response arrived without error.
            var modelInf = await new ModelInfoPJLCommand().QueryAsync(communication, token);
            var orderOfSupplies = modelInf.OrderOfSupply.ToSupplyBaseInformation().ToList();
            var statusMessageResource = new LocalStatusMessage(modelInf.DeviceType, culture);

            // The maintenance probe needs the supply order because the maintenance command is
            // built from it.
            var isBrMaintenance = await this.IsSupportedBrMaintenancePJLCommandAsync(communication, orderOfSupplies, token);
            var isBrDevStatusOnPJLCommand = await this.IsSupportedBrDevStatusOnPJLCommandAsync(communication, token);
            
            // BrDevStatus support selects V3, which reads message and type from the device and so
            // gets no local message resource. Otherwise V2 keeps the resource built from the
            // model's device type.
            if (isBrDevStatusOnPJLCommand == false)
            {
                return new StatusInformationPJLCommandV2(isBrMaintenance, orderOfSupplies, statusMessageResource);
            }
            else
            {
                return new StatusInformationPJLCommandV3(isBrMaintenance, orderOfSupplies);
            }            
        }

        /// <summary>
        /// IStatusInformationPJLCommandの情報からStatusInformationPJLCommandSerializableObjectを
        /// 生成して返します。
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public StatusInformationPJLCommandSerializableObject
            CreateSerializableObject(IStatusInformationPJLCommand command)
        {
            // V3, and any class that does not override GetLocalStatusMessage, returns null, which
            // leaves the message record null. V2 returns its resource, and its device type and
            // culture are copied.
            var localStatusMessage = command.GetLocalStatusMessage() == null ? null :
                new LocalStatusMessageSerializableObject()
                {
                    ClassName = command.GetLocalStatusMessage().GetType().Name,
                    DeviceType = command.GetLocalStatusMessage().DeviceType,
                    CultureInfo = command.GetLocalStatusMessage().Culture
                };

            // ClassName holds the runtime type name that Create later compares against nameof(V2)
            // and nameof(V3).
            var field = new StatusInformationPJLCommandSerializableObject()
            {
                ClassName = command.GetType().Name,
                OrderOfSuppliesList = command.SupplyBaseInformationList,
                IsSupportedBrMaintenancePJLCommand = command.IsSupportedQuerySupplies,
                LocalStatusMessageSerializableObject = localStatusMessage
            };

            return field;
        }

        /// <summary>
        /// ParamObjからIStatusInformationPJLCommandを生成して返します。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IStatusInformationPJLCommand Create(StatusInformationPJLCommandSerializableObject obj)
        {
            // Only the two exact class names are recognised. Anything else yields null, so callers
            // must check the result.
            if (obj.ClassName == nameof(StatusInformationPJLCommandV3))
            {
                return new StatusInformationPJLCommandV3(
                    obj.IsSupportedBrMaintenancePJLCommand, obj.OrderOfSuppliesList);
            }
            else if (obj.ClassName == nameof(StatusInformationPJLCommandV2))
            {
                // This branch reads LocalStatusMessageSerializableObject without a null check, so
                // a V2 record must carry one, as CreateSerializableObject supplies for V2. Its
                // recorded ClassName is not consulted; a LocalStatusMessage is always built.
                var message = new LocalStatusMessage(
                    obj.LocalStatusMessageSerializableObject.DeviceType,
                    obj.LocalStatusMessageSerializableObject.CultureInfo);

                return new StatusInformationPJLCommandV2(
                    obj.IsSupportedBrMaintenancePJLCommand, obj.OrderOfSuppliesList, message);
            }
            else
            {
                return null;
            }
        }


        #region "private methods"
        
        /// <summary>
        /// PJLコマンドがサポートされているかを確認します。
        /// </summary>
        /// <param name="pjlCommand"></param>
        /// <param name="communication"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        private async Task<bool> IsSupportedPJLCommandAsync(
            IPJLCommand pjlCommand, ICommunicationByPJL communication, CancellationToken? token = null)
        {
            // Success means the raw query returned without an exception. The response content is
            // not inspected.
            try
            {
                // 指定されているifの通信を行う。
                await pjlCommand.QueryAsyncRawData(communication, token);

                // 上記で、例外が発生しなければ、サポートしているとみなす。
                return true;
            }
            catch (CommandResponceParseException)
            {
                // A response that cannot be parsed counts as unsupported, as do timeouts and
                // Error_Qustion results below. Any other PJLCommandException result, and every
                // other exception type, propagates to the caller.
                return false;
            }
            catch (PJLCommandException pjlEx)
                when (
                pjlEx.Result == BrCommunicationResult.ErrorTimeout ||
                pjlEx.Result == BrCommunicationResult.Error_Qustion)
            {
                return false;
            }
        }

        /// <summary>
        /// ModelInfoPJLCommandがサポートされているかを確認します。
        /// </summary>
        /// <param name="communication"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        private async Task<bool> IsSupportedModelInfoPJLCommandAsync(
            ICommunicationByPJL communication, CancellationToken? token = null)
        {
            return await this.IsSupportedPJLCommandAsync(
                new ModelInfoPJLCommand(), communication, token);
        }

        /// <summary>
        /// BrMaintenancePJLCommandがサポートされているかを確認します。
        /// </summary>
        /// <param name="communication"></param>
        /// <param name="orderOfSupply"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        private async Task<bool> IsSupportedBrMaintenancePJLCommandAsync(
            ICommunicationByPJL communication, List<SupplyBaseInformation> orderOfSupply,
            CancellationToken? token = null)
        {
            // Builds the maintenance command from the same supply order that the created command
            // will later query with.
            return await this.IsSupportedPJLCommandAsync(
                new NotifyBrMaintenancePJLCommand(orderOfSupply), communication, token);
        }

        /// <summary>
        /// BrDevStatusOnPJLCommandがサポートされているかを確認します。
        /// </summary>
        /// <param name="communication"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        private async Task<bool> IsSupportedBrDevStatusOnPJLCommandAsync(ICommunicationByPJL communication, CancellationToken? token = null)
        {
            return await this.IsSupportedPJLCommandAsync(
                new BrDevStatusOnPJLCommand(), communication, token);
        }

        #endregion
    }

    /// <summary>
    /// Persisted form of a status command. The class name picks V2 or V3, and the remaining members
    /// are the constructor arguments that Create passes back.
    /// </summary>
    [DataContract]
    public class StatusInformationPJLCommandSerializableObject : SerializableObject
    {
        [DataMember]
        public string ClassName { get; set; }

        [DataMember]
        public bool IsSupportedBrMaintenancePJLCommand { get; set; }

        [DataMember]
        public List<SupplyBaseInformation> OrderOfSuppliesList { get; set; }

        /// <summary>
        /// Null for V3 records; Create reads it only for V2.
        /// </summary>
        [DataMember]
        public LocalStatusMessageSerializableObject LocalStatusMessageSerializableObject { get; set; }
    }
}
