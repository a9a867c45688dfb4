/*
 * Holds a serializable summary of a device: its type, its ordered list of supply entries, whether
 * life page counts may be shown, and its supplies method. The constructor is private, so instances
 * come from two factories. The scanner factory gives an empty supply list, the display flag off
 * and an Unknown method. The printer factory takes all four values from the caller. A null supply
 * list is replaced by an empty one, so the list is non-null after either factory.
 */
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo
{
    /// <summary>
    /// DataContract serialization covers the four DataMember properties. Deserialization does not
    /// run the private constructor, so the null-list replacement does not apply to deserialized
    /// objects.
    /// </summary>
    [DataContract]
    public class DeviceInformation : SerializableObject
    {
        [DataMember]
        public DeviceType DeviceType { get; set; }

        [DataMember]
        public List<SuppliesBaseInformation> SupplyBaseInformationList { get; set; }

        [DataMember]
        public bool IsEnableDisplayLifePageCount { get; set; }        

        [DataMember]
        public SuppliesMethodType SuppliesMethod { get; set; }
        

        private DeviceInformation(DeviceType deviceType,
                                  List<SuppliesBaseInformation> supplyBaseInformationList,
                                  bool isEnableDisplayLifePageCount,
                                  SuppliesMethodType suppliesMethodType)
        {
            DeviceType = deviceType;
            SupplyBaseInformationList = supplyBaseInformationList ?? new List<SuppliesBaseInformation>();
            IsEnableDisplayLifePageCount = isEnableDisplayLifePageCount;
            SuppliesMethod = suppliesMethodType;
        }

        public static DeviceInformation CreateScannerDeviceInformation()
        {
            return new DeviceInformation(DeviceType.Scanner, new List<SuppliesBaseInformation>(), false, SuppliesMethodType.Unknown);
        }

        /// <summary>
        /// The device type is passed through unchecked. DeviceInformationHelper calls this only for
        /// non-scanner types.
        /// </summary>
        public static DeviceInformation CreatePrinterDeviceInformation(DeviceType deviceType,
                                                                       List<SuppliesBaseInformation> supplyBaseInformationList,
                                                                       bool isEnableDisplayLifePageCount,                                    
                                                                       SuppliesMethodType suppliesMethodType)
        {
            return new DeviceInformation(deviceType,
                                         supplyBaseInformationList,
                                         isEnableDisplayLifePageCount,
                                         suppliesMethodType);
        }
    }
}
