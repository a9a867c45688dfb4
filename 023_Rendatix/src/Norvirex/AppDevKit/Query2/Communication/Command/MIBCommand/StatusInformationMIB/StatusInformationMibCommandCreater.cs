/*
 * Builds the status information MIB command suited to a device, and converts it to and from a
 * data-contract form. CreateAsync first gets the maintenance command from
 * BrInfoMaintenaceMibCommandCreater, because both status command versions wrap it. It then probes
 * the device for V3 support and returns V3 when supported, otherwise V2 with a LocalStatusMessage
 * for the device type and culture. CreateSerializableObject nests the maintenance command's
 * serializable form and, when present, the local status message's device type and culture. Create
 * dispatches on the stored class name to rebuild V2 or V3 from those parts.
 */
using Norvirex.AppDevKit.Query2.Communication.Command.Common.Message;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB
{
    public class StatusInformationMibCommandCreater
    {
        /// <summary>
        /// Each query step is awaited in sequence, so one call can make several network round
        /// trips, and the same token is passed to each of them.
        /// </summary>
        public static async Task<IStatusInformationMibCommand> CreateAsync(IZenreNiaClientFactory factory, IBrIPAddress ipAddress, DeviceInformation deviceInformation, CultureInfo culture = null, CancellationToken? token = null)
        {
            var infoMaintenaceMibCommand = await BrInfoMaintenaceMibCommandCreater.CreateAsync(deviceInformation.SupplyBaseInformationList, deviceInformation.IsEnableDisplayLifePageCount, deviceInformation.SuppliesMethod, factory, ipAddress, token).ConfigureAwait(false);
            var deviceFunctionCapabilityMibCommand = new MIBCommand.DeviceFunctionCapabilityMIB.DeviceFucntionCapabilityMibCommand();
            DeviceFunctionCapability[] deviceFunctionCapability = await deviceFunctionCapabilityMibCommand.QueryAsync(factory, ipAddress, token).ConfigureAwait(false);
            // Built before the version is known, but only the V2 branch keeps it, since V3 is
            // constructed from the maintenance command alone.
            var localStatusMessageManager = new LocalStatusMessage(deviceInformation.DeviceType, culture);

            var statusInformationMibCommand_V3 = new StatusInformationMibCommand_V3(infoMaintenaceMibCommand);
            bool isSupportV3 = await statusInformationMibCommand_V3.IsSupported(factory, ipAddress, token).ConfigureAwait(false);
            return (isSupportV3) ? (IStatusInformationMibCommand)statusInformationMibCommand_V3 : new StatusInformationMibCommand_V2(infoMaintenaceMibCommand, localStatusMessageManager);
        }


        public static StatusInformationMibCommandSerializableObject CreateSerializableObject(IStatusInformationMibCommand command)
        {
            var infoMaintenaceMibCommand = BrInfoMaintenaceMibCommandCreater.CreateSerializableObject(command.GetBrInfoMaintenancePrinterMibCommand());
            // When the command returns no local status message, the serialized field is left null.
            var localStatusMessageCommand = (command.GetLocalStatusMessage() == null) ? null : new LocalStatusMessageSerializableObject() { ClassName = command.GetLocalStatusMessage().GetType().Name, DeviceType = command.GetLocalStatusMessage().DeviceType, CultureInfo = command.GetLocalStatusMessage().Culture};
            return new StatusInformationMibCommandSerializableObject()
            {
                ClassName = command.GetType().Name,
                BrInfoMaintenaceMibSerializableObject = infoMaintenaceMibCommand,
                LocalStatusMessageSerializableObject = localStatusMessageCommand
            };
        }

        public static IStatusInformationMibCommand Create(StatusInformationMibCommandSerializableObject obj)
        {
            // Class names must equal the runtime type names written by CreateSerializableObject,
            // and any other name yields null.
            if (obj.ClassName == "StatusInformationMibCommand_V2")
            {
                return CreateStatusInformationMibCommandV2(obj);
            }
            else if (obj.ClassName == "StatusInformationMibCommand_V3")
            {
                return CreateStatusInformationMibCommandV3(obj);
            }
            else
            {
                return null;
            }
        }

        private static StatusInformationMibCommand_V3 CreateStatusInformationMibCommandV3(StatusInformationMibCommandSerializableObject obj)
        {
            // Restores only the maintenance command, matching CreateAsync, where V3 is built
            // without a local status message.
            var infoMaintenaceMibCommand = BrInfoMaintenaceMibCommandCreater.Create(obj.BrInfoMaintenaceMibSerializableObject);
            return new StatusInformationMibCommand_V3(infoMaintenaceMibCommand);
        }

        /// <summary>
        /// Requires LocalStatusMessageSerializableObject to be set. CreateSerializableObject fills
        /// it whenever the V2 command held a non-null local status message, and the device type and
        /// culture stored there go straight back into the new LocalStatusMessage.
        /// </summary>
        private static StatusInformationMibCommand_V2 CreateStatusInformationMibCommandV2(StatusInformationMibCommandSerializableObject obj)
        {
            var infoMaintenaceMibCommand = BrInfoMaintenaceMibCommandCreater.Create(obj.BrInfoMaintenaceMibSerializableObject);
            var localStatusMessage = new LocalStatusMessage(obj.LocalStatusMessageSerializableObject.DeviceType, obj.LocalStatusMessageSerializableObject.CultureInfo);
            return new StatusInformationMibCommand_V2(infoMaintenaceMibCommand, localStatusMessage);
        }
    }

    [DataContract]
    public class StatusInformationMibCommandSerializableObject : Norvirex.AppDevKit.Common.SerializableObject
    {
        [DataMember]
        public string ClassName { get; set; }

        [DataMember]
        public BrInfoMaintenaceMibSerializableObject BrInfoMaintenaceMibSerializableObject { get; set; }

        [DataMember]
        public LocalStatusMessageSerializableObject LocalStatusMessageSerializableObject { get; set; }

    }
}
