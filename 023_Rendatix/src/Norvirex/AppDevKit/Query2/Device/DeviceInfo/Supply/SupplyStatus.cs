namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 消耗品の情報を保持するクラスです。
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class SupplyStatus
    {
        /// <summary>
        /// 消耗品の基本情報
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SupplyBaseInformation BaseInfo { get; set; }

        /// <summary>
        /// 消耗品のステータスの状態
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public SuppliesStatusType StatusType { get; set; }

        /// <summary>
        /// 機器の最大値
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int MaxNum { get; set; }

        /// <summary>
        /// 現在の値
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CurrentNum { get; set; }

        /// <summary>
        /// <see cref="SupplyStatus"/>を生成します。
        /// </summary>
        /// <param name="type">消耗品のタイプ</param>
        /// <param name="detailedType">>消耗品の名前</param>
        /// <param name="statusType">>消耗品のステータスの状態</param>
        /// <param name="maxNum">機器の最大値</param>
        /// <param name="currentNum">現在の値</param>
        public SupplyStatus(SuppliesType type, SuppliesDetailedType detailedType, SuppliesStatusType statusType, int maxNum , int currentNum)
        {
            // This overload builds a new SupplyBaseInformation from the type and detailed type, so
            // the type is given by the caller and not derived.
            BaseInfo = new SupplyBaseInformation(type, detailedType);
            StatusType = statusType;
            MaxNum = maxNum;
            CurrentNum = currentNum;
        }

        /// <summary>
        /// <see cref="SupplyStatus"/>を生成します。
        /// </summary>
        /// <param name="baseInfo">消耗品の基本情報</param>
        /// <param name="statusType">消耗品のステータスの状態</param>
        /// <param name="maxNum">機器の最大値</param>
        /// <param name="currentNum">現在の値</param>
        public SupplyStatus(SupplyBaseInformation baseInfo, SuppliesStatusType statusType, int maxNum, int currentNum)
        {
            // This overload stores the given base information reference without copying it.
            BaseInfo = baseInfo;
            StatusType = statusType;
            MaxNum = maxNum;
            CurrentNum = currentNum;
        }
    }

    /// <summary>
    /// <see cref="SupplyStatus"/>のヘルパーメソッドを提供します。
    /// </summary>
    public static class SupplyStatusExtention
    {
        /// <summary>
        /// <paramref name="self"/>のコピーで<see cref="SupplyStatus"/>を生成して返します。
        /// </summary>
        /// <param name="self">自クラス</param>
        /// <param name="statusType">消耗品のステータスの状態</param>
        /// <param name="maxNum">機器の最大値</param>
        /// <param name="currentNum">現在の値</param>
        /// <returns>自クラスのコピー</returns>
        public static SupplyStatus Renew(this SupplyStatus self, SuppliesStatusType statusType, int maxNum, int currentNum)
        {
            // Renew returns a new instance and leaves self unchanged; BaseInfo is the same shared
            // object, not a copy.
            return new SupplyStatus(self.BaseInfo, statusType, maxNum, currentNum);
        }

        /// <summary>
        /// <paramref name="self"/>のコピーで<see cref="SupplyStatus"/>を生成して返します。
        /// </summary>
        /// <param name="self">自クラス</param>
        /// <param name="maxNum">機器の最大値</param>
        /// <param name="currentNum">現在の値</param>
        /// <returns>自クラスのコピー</returns>
        public static SupplyStatus Renew(this SupplyStatus self, int maxNum, int currentNum)
        {
            // The status type is kept and both values are replaced, so a new maximum such as 200
            // with a current value of 50 still has the old status.
            return new SupplyStatus(self.BaseInfo, self.StatusType, maxNum, currentNum);
        }

        /// <summary>
        /// <paramref name="self"/>のコピーで<see cref="SupplyStatus"/>を生成して返します。
        /// </summary>
        /// <param name="self">自クラス</param>
        /// <param name="currentNum">現在の値</param>
        /// <returns>自クラスのコピー</returns>
        public static SupplyStatus Renew(this SupplyStatus self, int currentNum)
        {
            // Only the current value changes; for example, with a maximum of 100 and a new current
            // value of 30, the maximum stays 100.
            return new SupplyStatus(self.BaseInfo, self.StatusType, self.MaxNum, currentNum);
        }
    }
}
