using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    ///Webサーバーから情報を取得し解析したあとの
    /// 消耗品単位のデバイスの基本情報
    /// </summary>
    [DataContract]
    public class SupplyBaseInformation
    {
        /// <summary>
        /// 消耗品区分
        /// </summary>
        [DataMember]
        public SuppliesType Type { get; set; }

        /// <summary>
        /// 消耗品詳細区分
        /// </summary>
        [DataMember]
        public SuppliesDetailedType DetailedType { get; set; }

        /// <summary>
        /// <see cref="SupplyBaseInformation"/>を生成します。
        /// </summary>
        /// <param name="type">消耗品区分</param>
        /// <param name="detailedType">消耗品詳細区分</param>
        public SupplyBaseInformation(SuppliesType type, SuppliesDetailedType detailedType)
        {
            // Type is stored as given and is not checked against DetailedType; use
            // ToSupplyBaseInformation to get a consistent pair.
            Type = type;
            DetailedType = detailedType;
        }
    }
}
