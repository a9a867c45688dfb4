/*
 * Turns parsed model information into a DeviceInformation. Each SuppliesDetailedType in
 * OrderOfSupply is mapped to a SuppliesBaseInformation. The four ink/toner colours become
 * Ink_Toner and carry the supplies method, Unknown stays Unknown, and every other detailed type is
 * classed as Paper. For the latter two the method is left at its Unknown default. Scanners skip
 * the supply mapping and get the scanner result; any other device type gets a printer result with
 * supplies in OrderOfSupply order.
 */
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.ModelInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo
{
    public static class DeviceInformationHelper
    {
        public static SuppliesBaseInformation ToSupplyBaseInformation(this SuppliesDetailedType self, SuppliesMethodType suppliesMethod)
        {
            switch (self)
            {
                // Only these four colours receive the caller's supplies method.
                case SuppliesDetailedType.BlackInkToner:
                case SuppliesDetailedType.CyanInkToner:
                case SuppliesDetailedType.MagentaInkToner:
                case SuppliesDetailedType.YellowInkToner:
                    return new SuppliesBaseInformation(SuppliesType.Ink_Toner, self, suppliesMethod);

                case SuppliesDetailedType.Unknown:
                    return new SuppliesBaseInformation(SuppliesType.Unknown, self);

                // Any value not named above is classed as Paper. For example, a tray-type detailed
                // value gives Type Paper with Method Unknown.
                default:
                    return new SuppliesBaseInformation(SuppliesType.Paper, self);
            }
        }

        public static IEnumerable<SuppliesBaseInformation> ToSupplyBaseInformation(this IEnumerable<SuppliesDetailedType> self, SuppliesMethodType suppliesMethod)
        {
            // Select is deferred, so the mapping runs only when the result is enumerated.
            return self.Select(s => s.ToSupplyBaseInformation(suppliesMethod));
        }

        public static DeviceInformation ToDeviceInformation(this ModelInfoPJLData self, bool isEnableDisplayLifePageCount,  SuppliesMethodType suppliesMethod)
        {
            if (self.DeviceType != DeviceType.Scanner)
            {
                // ToList runs the deferred mapping once and keeps the order of OrderOfSupply,
                // which becomes the order of the device's supply list.
                var supplyBaseInformationList = self.OrderOfSupply.ToSupplyBaseInformation(suppliesMethod).ToList();
                return DeviceInformation.CreatePrinterDeviceInformation(self.DeviceType,
                                                                        supplyBaseInformationList,
                                                                        isEnableDisplayLifePageCount,
                                                                        suppliesMethod);
            }

            // Scanner results ignore both isEnableDisplayLifePageCount and suppliesMethod.
            return DeviceInformation.CreateScannerDeviceInformation();
        }        
    }
}
