/*
 * Immutable snapshot of a device status (code, message, type, supplies method and supply list),
 * plus a factory for an offline error status.
 */
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System.Collections.Generic;


namespace Norvirex.AppDevKit.Query2.Device.StatusInfo
{
    public class StatusInformation
    {

        public static int OFFLINE_StatusCode = (int)BRDev_StatusCode.BRDEVKIT_STATUS_OFFLINE;

        public int StatusCode { get; }
        public string StatusMessage { get; }
        public StatusType StatusType { get; }

        public SuppliesMethodType MethodType { get; }
        public List<ISupplyStatus> Supplies { get; }

        public StatusInformation(int statusCode, string statusMessage, StatusType statusType, SuppliesMethodType methodType = SuppliesMethodType.Unknown, List<ISupplyStatus> supplies = null)
        {
            this.StatusCode = statusCode;
            this.StatusMessage = statusMessage;
            this.StatusType = statusType;
            this.MethodType = methodType;
            // A null list becomes an empty one, so Supplies is never null.
            this.Supplies = supplies ?? new List<ISupplyStatus>();
        }

        public static StatusInformation CreateOfflineStatus(string statusMessage)
        {
            // Uses the offline code with StatusType.ERROR, an Unknown supplies method and an empty
            // supply list.
            return new StatusInformation(OFFLINE_StatusCode, statusMessage, StatusType.ERROR);
        }
    }
}
