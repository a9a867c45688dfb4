/*
 * Builds, saves and restores the status-information command for a device. CreateAsync first builds
 * the maintenance (supply) command, which both versions share. It then runs a full V3 query
 * against the device as a probe. It returns the V3 command when that probe passes and otherwise
 * falls back to V2 with a locally built status-message resolver. CreateSerializableObject flattens
 * a command into a DataContract object that records the concrete class name, the maintenance
 * command's own serializable form and, for V2 only, the device type and culture of its message
 * resolver. Create reverses this by dispatching on the stored class name.
 */
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB
{
    /// <summary>
    /// StatusInformationMibCommand生成クラス
    /// </summary>
    public class StatusInformationMibCommandCreater
    {
        /// <summary>
        /// 非同期処理で出来るだけ簡単にStatusInformationMibCommandを生成するメソッド
        /// </summary>
        /// <param name="factory">ファクトリー</param>
        /// <param name="ipAddress">IPアドレスを格納したアドレスグラス</param>
        /// <param name="deviceInformation">デバイス情報</param>
        /// <param name="culture">状態表示のカルチャ</param>
        /// <param name="token">割り込み通知トークン</param>
        /// <returns>IStatusInformationMibCommand を返す</returns>
        public static async Task<IStatusInformationMibCommand> CreateAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            DeviceInformation deviceInformation,
            System.Globalization.CultureInfo culture = null,
            CancellationToken? token = null)
        {
            // The maintenance command is built before the version is chosen so the same instance
            // goes into whichever command is returned, and so the V3 probe below can also query
            // supplies with it.
            var infoMaintenaceMibCommand = await BrInfoMaintenaceMibCommandCreater.CreateAsync(deviceInformation.SupplyBaseInformationList, factory, ipAddress, token);

            // Built unconditionally from the device type and the caller's culture, which may be
            // null, but kept only if the V2 branch is taken.
            var localStatusMessageManager = new LocalStatusMessage(deviceInformation.DeviceType, culture);

            var v3Command = new StatusInformationMibCommand_V3(infoMaintenaceMibCommand);

            // The probe performs V3's complete QueryAsync over the network, including the
            // alert-text and supply requests, so this call costs several SNMP round trips. It
            // yields false when the decoded message is empty or the status type is Unknown.
            var isSupportedV3 = await v3Command.IsSupported(factory, ipAddress, token);
            if (!isSupportedV3)
            {
                // The V2 fallback derives message and type from the status code through
                // localStatusMessageManager instead of reading them from the device.
                var v2Command = new StatusInformationMibCommand_V2(infoMaintenaceMibCommand, localStatusMessageManager);

                return v2Command;
            }
            else
            {
                return v3Command;
            }
        }


        /// <summary>
        /// SerializableObjectを作成する
        /// </summary>
        /// <param name="command">IStatusInformationMibCommand</param>
        /// <returns>StatusInformationMibCommandSerializableObject を返す</returns>
        public static StatusInformationMibCommandSerializableObject CreateSerializableObject(IStatusInformationMibCommand command)
        {
            // The maintenance command is serialized by its own creator, so its format is
            // independent of which status version wraps it.
            var brInfoMaintenaceMibSerializableObject = BrInfoMaintenaceMibCommandCreater.CreateSerializableObject(command.GetBrInfoMaintenancePrinterMibCommand());
            // Only V2 returns a local message, so a V3 command always serializes this part as
            // null. GetLocalStatusMessage is called up to four times here, once for the check and
            // once per field.
            var v2LocalStatusMessageSerializableObject = command.GetLocalStatusMessage() != null ?
                new Common.Message.LocalStatusMessageSerializableObject()
                {
                    ClassName = command.GetLocalStatusMessage().GetType().Name,
                    DeviceType = command.GetLocalStatusMessage().DeviceType,
                    CultureInfo = command.GetLocalStatusMessage().Culture,
                } : 
                null;

            // ClassName is the runtime type name. Create recognizes only the exact names
            // StatusInformationMibCommand_V3 and StatusInformationMibCommand_V2, so any other
            // concrete type cannot be restored.
            return new StatusInformationMibCommandSerializableObject()
            {
                ClassName = command.GetType().Name,
                BrInfoMaintenaceMibSerializableObject = brInfoMaintenaceMibSerializableObject,
                LocalStatusMessageSerializableObject = v2LocalStatusMessageSerializableObject,
            };
        }


        /// <summary>
        /// Objを復元する
        /// </summary>
        /// <param name="obj">復元前のSerializableObject</param>
        /// <returns>IStatusInformationMibCommand を返す</returns>
        public static IStatusInformationMibCommand Create(StatusInformationMibCommandSerializableObject obj)
        {
            // Dispatch is by exact string comparison against nameof, so renaming either class
            // invalidates previously saved objects.
            if (obj.ClassName == nameof(StatusInformationMibCommand_V3)) {
                return CreateStatusInformationMibCommandV3(obj);
            }
            else if (obj.ClassName == nameof(StatusInformationMibCommand_V2)) {
                return CreateStatusInformationMibCommandV2(obj);
            }
            else {
                // An unrecognized or null class name restores to null rather than throwing, so
                // callers must check the result.
                return null;
            }
        }

        /// <summary>
        /// The V3 restore needs only the maintenance part, and any stored local-message data is
        /// ignored.
        /// </summary>
        static StatusInformationMibCommand_V3 CreateStatusInformationMibCommandV3(StatusInformationMibCommandSerializableObject obj)
        {
            var infoMaintenaceMibCommand = BrInfoMaintenaceMibCommandCreater.Create(obj.BrInfoMaintenaceMibSerializableObject);
            var command = new StatusInformationMibCommand_V3(infoMaintenaceMibCommand);

            return command;
        }

        /// <summary>
        /// Requires LocalStatusMessageSerializableObject to be present, as CreateSerializableObject
        /// produces for a V2 command whose resolver is non-null. The restored resolver is always a
        /// LocalStatusMessage built from the saved device type and culture, whatever class name was
        /// recorded for it.
        /// </summary>
        static StatusInformationMibCommand_V2 CreateStatusInformationMibCommandV2(StatusInformationMibCommandSerializableObject obj)
        {
            var infoMaintenaceMibCommand = BrInfoMaintenaceMibCommandCreater.Create(obj.BrInfoMaintenaceMibSerializableObject);
            var localStatusMessageManager = new LocalStatusMessage(obj.LocalStatusMessageSerializableObject.DeviceType, obj.LocalStatusMessageSerializableObject.CultureInfo);

            var command = new StatusInformationMibCommand_V2(infoMaintenaceMibCommand, localStatusMessageManager);

            return command;
        }
    }


    /// <summary>
    /// SerializableObject
    /// </summary>
    [DataContract]
    public class StatusInformationMibCommandSerializableObject : Rendatix.AppDevKit.Common.SerializableObject
    {
        /// <summary>
        /// クラス名
        /// </summary>
        [DataMember]
        public string ClassName { get; set; }

        /// <summary>
        /// SerializableObject
        /// </summary>
        [DataMember]
        public Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB.BrInfoMaintenanceMIB.BrInfoMaintenaceMibSerializableObject BrInfoMaintenaceMibSerializableObject { get; set; }

        /// <summary>
        /// v2　SerializableObject
        /// </summary>
        [DataMember]
        public Rendatix.AppDevKit.Query2.Communication.Command.Common.Message.LocalStatusMessageSerializableObject LocalStatusMessageSerializableObject { get; set; }
    }
}
