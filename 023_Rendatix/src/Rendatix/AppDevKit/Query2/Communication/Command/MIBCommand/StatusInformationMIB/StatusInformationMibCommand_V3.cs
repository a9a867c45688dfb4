/*
 * Provides two ways to read a device's status over SNMP behind IStatusInformationMibCommand. V3
 * fetches the status code and raw status type in one request and the device's own alert text
 * through StatusMessageMibCommand. V2 fetches only the status code and turns it into message and
 * type with an ILocalStatusMessage supplied at construction. Both finish by asking the optional
 * maintenance command for the supply list and pack everything into a StatusInformation. V3's
 * IsSupported reuses its full query as a capability test, which the creator uses to choose between
 * the two.
 */
using Rendatix.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Rendatix.AppDevKit.Query2.Communication.Common.Factory.Network;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Common;
using Rendatix.AppDevKit.Query2.Communication.Network.Connection.IF;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.MIB.RendatixOIDs;
using Rendatix.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Rendatix.AppDevKit.Query2.Device.StatusInfo;
using Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.MIBCommand.StatusInformationMIB
{
    using BrInfoMaintenanceMIB;
    using StatusMessageMIB;

    /// <summary>
    /// StatusInformationのコマンドクラス Version3
    /// </summary>
    public class StatusInformationMibCommand_V3 : IStatusInformationMibCommand
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="brInfoMaintenancePrinterMibCommand">BrInfoMaintenancePrinter情報取得を行うコマンド</param>
        public StatusInformationMibCommand_V3(IBrInfoMaintenancePrinterMibCommand brInfoMaintenancePrinterMibCommand)
        {
            // No null check is made; a null maintenance command makes QueryAsync return a null
            // supply list instead of failing.
            this.BrInfoMaintenancePrinterMibCommand = brInfoMaintenancePrinterMibCommand;
        }

        /// <summary>
        /// インスタンスメソッド： BrInfoMaintenancePrinterMibCommand を取得する
        /// </summary>
        /// <returns>IBrInfoMaintenancePrinterMibCommand を返す</returns>
        public IBrInfoMaintenancePrinterMibCommand GetBrInfoMaintenancePrinterMibCommand()
        {
            return this.BrInfoMaintenancePrinterMibCommand;
        }

        /// <summary>
        /// インスタンスメソッド: LocalStatusMessage を取得する
        /// </summary>
        /// <returns>ILocalStatusMessage を返す</returns>
        public Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage.ILocalStatusMessage GetLocalStatusMessage()
        {
            // V3 reads message and type from the device, so it has no local resolver. The creator
            // relies on this null to omit local-message data when serializing.
            return null;
        }


        /// <summary>
        /// StatusInformationを取得する
        /// </summary>
        /// <param name="factory">通信クライアントファクトリー</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>StatusInformation を返す</returns>
        public async Task<StatusInformation> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            CancellationToken? token = null)
        {
            // Requests run strictly in sequence: code and type first, then the alert text, then
            // supplies. A cancelled or failing step stops the later ones.
            var codeAndType = await QueryStatusCodeAndType(factory, ipAddress, token);
            var statusCode = codeAndType.StatusCode;
            var statusType = codeAndType.StatusType;

            // A new StatusMessageMibCommand is made per call. It returns null when the device's
            // charset is Unknown or no alert bytes come back.
            var statusMessage = await new StatusMessageMibCommand().QueryAsync(factory, ipAddress, token);
            var supplyStatusList = BrInfoMaintenancePrinterMibCommand != null ? await BrInfoMaintenancePrinterMibCommand.QueryAsync(factory, ipAddress, token) : null;

            // A status code the device did not return becomes 0. For example, a missing code with
            // type Running still produces a StatusInformation with code 0.
            return new StatusInformation(statusCode ?? 0, statusMessage, statusType, supplyStatusList);
        }

        /// <summary>
        /// 情報が取得できるか確認する
        /// </summary>
        /// <param name="factory">通信クライアントファクトリー</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>取得できるか確認するbool を返す</returns>
        public async Task<bool> IsSupported(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            CancellationToken? token = null)
        {
            // This runs the whole QueryAsync, including the supply query, even though only the
            // message and type are inspected.
            var status = await QueryAsync(factory, ipAddress, token);
            // A null message (unknown charset or no alert bytes) and an empty decoded string both
            // count as unsupported.
            if (string.IsNullOrEmpty(status.StatusMessage))
            {
                return false;
            }

            // The message alone is not enough: a device that returns text but no recognizable
            // status type is still treated as not supporting V3.
            if (status.StatusType == StatusType.Unknown)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// StatusCodeと型を取得する
        /// </summary>
        /// <param name="factory">通信クライアントファクトリー</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>StatusCodeAndType を返す</returns>
        private async Task<StatusCodeAndType> QueryStatusCodeAndType(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            CancellationToken? token = null)
        {
            // Both OIDs go into one list so a single SnmpCommunication call fetches code and type
            // together, and each object then picks its own value out of the shared result.
            var statusCodeMib = new OID_DeviceStatusCode();
            var statusTypeMib = new OID_DeviceStatusType();

            var queryMIBList = new List<MIBQueryObject>() {
                statusCodeMib,
                statusTypeMib,
            };

            var communication = new SnmpCommunication(factory, 1024);

            var queryResult = await communication.QueryMIBAsync(ipAddress, queryMIBList, token);

            // StatusCode may be null when the code is absent from the result. QueryAsync maps that
            // to 0.
            var statusCode = statusCodeMib.GetValue(queryResult);
            var rawStatusType = statusTypeMib.GetValue(queryResult);

            // The raw type is converted here. An Unknown outcome is what makes IsSupported reject
            // V3.
            var statusType = RawDataToStatusType.Change(rawStatusType);

            return new StatusCodeAndType()
            {
                StatusCode = statusCode,
                StatusType = statusType,
            };
        }


        /// <summary>
        /// 情報をキャッシュするためのプロパティ：BrInfoMaintenancePrinterMibCommand
        /// </summary>
        IBrInfoMaintenancePrinterMibCommand BrInfoMaintenancePrinterMibCommand { get; }


        /// <summary>
        /// Status情報のデータクラス
        /// </summary>
        private class StatusCodeAndType
        {
            /// <summary>
            /// Nullable so the caller can tell an absent code from a real 0 before applying its
            /// default.
            /// </summary>
            public int? StatusCode;
            public StatusType StatusType;
        }
    }


    /// <summary>
    /// StatusInformationのコマンドクラス Version2
    /// 旧製品でも取得できる情報
    /// </summary>
    public class StatusInformationMibCommand_V2 : IStatusInformationMibCommand
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="brInfoMaintenancePrinterMibCommand">BrInfoMaintenancePrinter情報取得を行うコマンド</param>
        /// <param name="localStatusMessage">プリンタの状態表示を取得するクラス</param>
        public StatusInformationMibCommand_V2(IBrInfoMaintenancePrinterMibCommand brInfoMaintenancePrinterMibCommand, ILocalStatusMessage localStatusMessage)
        {
            // Neither argument is checked; QueryAsync tolerates null for both.
            this.BrInfoMaintenancePrinterMibCommand = brInfoMaintenancePrinterMibCommand;
            this.LocalStatusMessage = localStatusMessage;
        }

        /// <summary>
        /// インスタンスメソッド： BrInfoMaintenancePrinterMibCommand を取得する
        /// </summary>
        /// <returns>IBrInfoMaintenancePrinterMibCommand を返す</returns>
        public IBrInfoMaintenancePrinterMibCommand GetBrInfoMaintenancePrinterMibCommand()
        {
            return this.BrInfoMaintenancePrinterMibCommand;
        }

        /// <summary>
        /// インスタンスメソッド: LocalStatusMessage を取得する
        /// </summary>
        /// <returns>ILocalStatusMessage を返す</returns>
        public Rendatix.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage.ILocalStatusMessage GetLocalStatusMessage()
        {
            return this.LocalStatusMessage;
        }


        /// <summary>
        /// StatusInformationを取得する
        /// </summary>
        /// <param name="factory">通信クライアントファクトリー</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="token">キャンセルトークン</param>
        /// <returns>StatusInformation を返す</returns>
        public async Task<StatusInformation> QueryAsync(
            IZenreNiaClientFactory factory,
            IBrIPAddress ipAddress,
            CancellationToken? token = null)
        {
            // Only the status code is requested, because message and type come from the local
            // resolver instead of the device.
            var statusCodeMib = new OID_DeviceStatusCode();

            var queryMIBList = new List<MIBQueryObject>() {
                statusCodeMib,
            };

            var communication = new SnmpCommunication(factory, 1024);

            var queryResult = await communication.QueryMIBAsync(ipAddress, queryMIBList, token);

            // A missing code becomes 0 before lookup, so the resolver is asked about code 0 rather
            // than skipped.
            int statusCode = statusCodeMib.GetValue(queryResult) ?? 0;

            // A null resolver, or a null message from it, yields an empty string, and the type
            // then falls back to Unknown.
            var statusMessage = LocalStatusMessage?.GetMessage(statusCode) ?? "";
            var statusType = LocalStatusMessage?.GetStatusType(statusCode) ?? StatusType.Unknown;
            // Supplies are queried after the status request and only when a maintenance command
            // was given; otherwise the list is null.
            var supplyStatusList = BrInfoMaintenancePrinterMibCommand != null ? await BrInfoMaintenancePrinterMibCommand.QueryAsync(factory, ipAddress, token) : null;

            return new StatusInformation(statusCode, statusMessage, statusType, supplyStatusList);
        }


        /// <summary>
        /// 情報をキャッシュするためのプロパティ：BrInfoMaintenancePrinterMibCommand
        /// </summary>
        IBrInfoMaintenancePrinterMibCommand BrInfoMaintenancePrinterMibCommand { get; }

        /// <summary>
        /// 情報をキャッシュするためのプロパティ：LocalStatusMessage
        /// </summary>
        ILocalStatusMessage LocalStatusMessage { get; }
    }
}
