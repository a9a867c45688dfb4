/*
 * Describes one supply: a coarse type, a detailed type, a method and an optional model number, all
 * settable and serialized. DeviceInformation supply lists and the base info of supply status
 * objects use this class.
 */
using System;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    /// <summary>
    /// 消耗品の基本情報
    /// </summary>
    [DataContract]
    public class SuppliesBaseInformation
    {
        /// <summary>
        /// 消耗品の種別
        /// </summary>
        [DataMember]
        public SuppliesType Type { get; set; }

        /// <summary>
        /// 消耗品の詳細種別
        /// </summary>
        [DataMember]
        public SuppliesDetailedType DetailedType { get; set; }

        /// <summary>
        /// 消耗品の型番
        /// </summary>
        [DataMember]
        public string SuppliesModelNumber { get; set; }

        /// <summary>
        /// 消耗品の式別
        /// </summary>
        [DataMember]
        public SuppliesMethodType Method { get; set; }

        /// <summary>
        /// The method defaults to Unknown and the model number to null. DeviceInformationHelper
        /// passes a method only for the four ink/toner types.
        /// </summary>
        public SuppliesBaseInformation(SuppliesType type,
                                       SuppliesDetailedType detailedType,
                                       SuppliesMethodType method = SuppliesMethodType.Unknown,
                                       string suppliesModelNumber = null)
        {
            Type = type;
            DetailedType = detailedType;
            SuppliesModelNumber = suppliesModelNumber;
            Method = method;
        }
    }

}
