/*
 * Holds one device status reading: a numeric code, a message, a status type and a list of supply
 * states, all set once in the constructor. CreateOfflineStatus builds a reading with the Offline
 * type and no supplies. Its code comes from the public static field OFFLINE_StatusCode, which has
 * no initializer and so is 0 until some code assigns it. Each offline reading takes whatever value
 * the field holds when it is created.
 */
using Rendatix.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System.Collections.Generic;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo;
using Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL;
using Rendatix.AppDevKit.Query2.Device.Network;
using Rendatix.AppDevKit.Query2.Device.ScanCountInfo;

namespace Rendatix.AppDevKit.Query2.Device.StatusInfo
{
    /// <summary>
    /// ステータス情報格納クラス
    /// </summary>
    public class StatusInformation
    {
        /// <summary>
        /// オフライン時のステータスコード
        /// </summary>
        public static int OFFLINE_StatusCode;
        
        /// <summary>
        /// ステータスコード
        /// </summary>
        public int StatusCode { get; }

        /// <summary>
        /// ステータスメッセージ
        /// </summary>
        public string StatusMessage { get; }

        /// <summary>
        /// ステータスタイプ
        /// </summary>
        public StatusType StatusType { get; }

        /// <summary>
        /// 消耗品情報
        /// </summary>
        public List<SupplyStatus> Supplies { get; }

        /// <summary>
        /// ステータス情報クラスのコンストラクタ
        /// </summary>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="statusMessage">ステータスメッセージ</param>
        /// <param name="statusType">ステータスタイプ</param>
        /// <param name="supplies">消耗品情報</param>
        public StatusInformation(int statusCode, string statusMessage, StatusType statusType, List<SupplyStatus> supplies = null)
        {
            this.StatusCode = statusCode;
            this.StatusMessage = statusMessage;
            this.StatusType = statusType;
            // A null supplies argument becomes an empty list, so readers can enumerate without a
            // null check. A non-null list is kept by reference, so later changes to it show
            // through this object.
            this.Supplies = supplies ?? new List<SupplyStatus>();
        }

        /// <summary>
        /// オフライン時のステータス情報クラス作成
        /// </summary>
        /// <param name="statusMessage">ステータスメッセージ</param>
        /// <returns>オフライン時のステータス情報クラス</returns>
        public static StatusInformation CreateOfflineStatus(string statusMessage)
        {
            // The supply list is omitted here, so an offline reading always has an empty Supplies.
            return new StatusInformation(OFFLINE_StatusCode, statusMessage, StatusType.Offline);
        }
    }

}
