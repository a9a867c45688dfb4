/*
 * Builds the information kept for a device: its DeviceType plus the list of supplies in the order
 * the device reports them. Instances come only from the two static factories, and
 * DeviceInformationHelper.ToDeviceInformation chooses between them from parsed model data: a
 * scanner gets a fixed supply list, and any other device type gets its reported supply order
 * converted entry by entry with ToSupplyBaseInformation.
 */
using System.Collections.Generic;
using System.Linq;
using Rendatix.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using System.Runtime.Serialization;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Rendatix.AppDevKit.Query2.Device.DeviceInfo
{
    /// <summary>
    /// デバイスの基本情報です。<see cref="IDevice"/>の生成時に自動で取得されます。
    /// Query1との互換に必要。
    /// </summary>
    [DataContract]
    public class DeviceInformation : Common.SerializableObject
    {
        /// <summary>
        /// デバイスの機種クラス
        /// </summary>
        [DataMember]
        public DeviceType DeviceType { get; set; }

        /// <summary>
        /// 消耗品をセットした順番のリスト
        /// </summary>
        [DataMember]
        public List<SupplyBaseInformation> SupplyBaseInformationList { get; set; }

        /// <summary>
        /// <see cref="DeviceInformation"/>を生成します。
        /// </summary>
        /// <param name="deviceType">デバイスの機種</param>
        /// <param name="supplyBaseInformationList">消耗品をセットした順番のリスト</param>
        private DeviceInformation(DeviceType deviceType, List<SupplyBaseInformation> supplyBaseInformationList)
        {
            DeviceType = deviceType;
            // A null list is replaced with an empty one, so an instance built through the
            // factories never starts with a null SupplyBaseInformationList; the setter is public,
            // so later assignments are not bound by this.
            SupplyBaseInformationList = supplyBaseInformationList ?? new List<SupplyBaseInformation>();
        }

        /// <summary>
        /// スキャナーのデバイス情報を生成して返します。
        /// </summary>
        /// <returns>スキャナーのデバイス情報</returns>
        public static DeviceInformation CreateScannerDeviceInformation()
        {
            // The scanner list is fixed at two entries, pickup roller then separation pad, both
            // classed as Scanner_Suuply; no device data is consulted.
            return new DeviceInformation(
                DeviceType.SCANNER,
                new List<SupplyBaseInformation>
                {
                    new SupplyBaseInformation(SupplyType.Scanner_Suuply,
                        SupplyDetailedType.Scanner_PickupRoller),
                    new SupplyBaseInformation(SupplyType.Scanner_Suuply,
                        SupplyDetailedType.Scanner_SeparationPad),
                });
        }

        /// <summary>
        /// プリンターのデバイス情報を生成して返します。
        /// </summary>
        /// <param name="deviceType">デバイスの機種</param>
        /// <param name="supplyBaseInformationList">消耗品をセットした順番のリスト</param>
        /// <returns>プリンターのデバイス情報</returns>
        public static DeviceInformation CreatePrinterDeviceInformation(
            DeviceType deviceType,
            List<SupplyBaseInformation> supplyBaseInformationList)
        {
            return new DeviceInformation(deviceType, supplyBaseInformationList);
        }
    }

    /// <summary>
    /// <see cref="DeviceInformation"/>のヘルパーメソッドを提供します。
    /// </summary>
    public static class DeviceInformationHelper
    {
        /// <summary>
        /// <see cref="SupplyDetailedType"/>を<see cref="SupplyBaseInformation"/>へ変換して返します。
        /// </summary>
        /// <param name="self"><see cref="SupplyDetailedType"/></param>
        /// <returns><see cref="SupplyBaseInformation"/></returns>
        public static SupplyBaseInformation ToSupplyBaseInformation(this SupplyDetailedType self)
        {
            // Classifies a detailed supply into its broad type while keeping the detailed value:
            // the four printer colour supplies become Ink_Toner, the two scanner parts become
            // Scanner_Suuply, Unknown stays Unknown, and every other value falls through to Paper.
            // For example Printer_Cyan_Color_Supply yields (Ink_Toner, Printer_Cyan_Color_Supply),
            // and a detailed value with no case of its own lands under Paper.
            switch (self)
            {
                case SupplyDetailedType.Printer_Black_Color_Supply:
                case SupplyDetailedType.Printer_Cyan_Color_Supply:
                case SupplyDetailedType.Printer_Magenta_Color_Supply:
                case SupplyDetailedType.Printer_Yellow_Color_Supply:
                    return new SupplyBaseInformation(SupplyType.Ink_Toner, self);
                case SupplyDetailedType.Scanner_PickupRoller:
                case SupplyDetailedType.Scanner_SeparationPad:
                    return new SupplyBaseInformation(SupplyType.Scanner_Suuply, self);
                case SupplyDetailedType.Unknown:
                    return new SupplyBaseInformation(SupplyType.Unknown, self);
                default:
                    return new SupplyBaseInformation(SupplyType.Paper, self);
            }
        }

        /// <summary>
        /// <see cref="IEnumerable{SupplyDetailedType}"/>を<see cref="IEnumerable{SupplyBaseInformation}"/>へ変換して返します。
        /// </summary>
        /// <param name="self"><see cref="IEnumerable{SupplyDetailedType}"/></param>
        /// <returns><see cref="IEnumerable{SupplyBaseInformation}"/></returns>
        public static IEnumerable<SupplyBaseInformation> ToSupplyBaseInformation(
            this IEnumerable<SupplyDetailedType> self)
        {
            // Select is lazy, so nothing is converted until the sequence is enumerated, and
            // conversion runs again on each enumeration; output order matches the input.
            return self.Select(s => { return s.ToSupplyBaseInformation(); });
        }

        /// <summary>
        /// <see cref="Communication.Common.Parser.ModelInfo.ModelInfoPJLData"/>を<see cref="DeviceInformation"/>へ変換して返します。
        /// </summary>
        /// <param name="self"><see cref="Communication.Common.Parser.ModelInfo.ModelInfoPJLData"/></param>
        /// <returns><see cref="DeviceInformation"/></returns>
        public static DeviceInformation ToDeviceInformation(
            this Communication.Common.Parser.ModelInfo.ModelInfoPJLData self)
        {
            // For a scanner the reported OrderOfSupply is ignored and the fixed scanner list is
            // used instead.
            if (self.DeviceType == DeviceType.SCANNER)
            {
                return DeviceInformation.CreateScannerDeviceInformation();
            }
            else
            {
                // ToList runs the lazy conversion once, so the stored list is a fixed snapshot in
                // the device's reported supply order.
                return DeviceInformation.CreatePrinterDeviceInformation(
                    self.DeviceType,
                    self.OrderOfSupply.ToSupplyBaseInformation().ToList());
            }
        }
    }
}
