/*
 * Carries one device status reading: code, message, type, supplies method and supply list. The
 * constructor swaps a null supply list for an empty one, so Supplies is never null.
 * CreateOfflineStatus takes its code from the static OFFLINE_StatusCode field, which is shared by
 * all instances and is 0 unless assigned elsewhere.
 */
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System.Collections.Generic;

namespace  Norvirex.AppDevKit.Query2.Device.StatusInfo
{
    public class StatusInformation
    {
        public static int OFFLINE_StatusCode;
        public int StatusCode { get; }
        public string StatusMessage { get; }
        public StatusType StatusType { get; }

        public SuppliesMethodType MethodType { get; }
        public List<ISupplyStatus> Supplies { get; }

        public StatusInformation(int statusCode, string statusMessage, StatusType statusType, SuppliesMethodType methodType= SuppliesMethodType.Unknown,List<ISupplyStatus> supplies = null)
        {
            StatusCode = statusCode;
            StatusMessage = statusMessage;
            StatusType = statusType;
            MethodType = methodType;
            Supplies = supplies ?? new List<ISupplyStatus>();
        }

        public static StatusInformation CreateOfflineStatus(string statusMessage)
        {
            // default(StatusType) is the enum's zero value, and the omitted arguments give
            // MethodType Unknown and an empty Supplies list.
            return new StatusInformation(OFFLINE_StatusCode, statusMessage, default(StatusType));
        }
    }
}
