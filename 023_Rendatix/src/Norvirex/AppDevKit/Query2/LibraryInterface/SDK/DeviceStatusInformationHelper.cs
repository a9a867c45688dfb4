/*
 * Converts a device StatusInformation into the SDK status object, turning each supply into an
 * SdkInkTonerInformation with a coarser status, one of four colors and a 0 to 100 percentage. A
 * supply that is not an InkTonnerSupplyStatus, or whose color is not yellow, magenta, cyan or
 * black, is left out of the list.
 */
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.Device.StatusInfo;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    public class SdkDeviceStatusInformation
    {
        public int StatusCode { get; }
        public string StatusMessage { get; }
        public StatusType Status { get; }
        public List<SdkInkTonerInformation> InkTonerList { get; }

        public SdkDeviceStatusInformation(int statusCode, string statusMessage, StatusType status, List<SdkInkTonerInformation> inkTonerList = null)
        {
            StatusCode = statusCode;
            StatusMessage = statusMessage;
            Status = status;
            // A null list is replaced by an empty one, so InkTonerList is never null.
            InkTonerList = inkTonerList ?? new List<SdkInkTonerInformation>();
        }
    }

    public class SdkInkTonerInformation
    {
        public SdkInkTonerColorType Color { get; }
        public int CurrentPercentage { get; }
        public SdkInkTonerStatusType Status { get; }

        public SdkInkTonerInformation(SdkInkTonerColorType color, SdkInkTonerStatusType status, int currentPercentage)
        {
            Color = color;
            Status = status;
            CurrentPercentage = currentPercentage;
        }
    }

    internal static class SdkDeviceStatusInformationHelper
    {
        public static SdkInkTonerStatusType ToSdkInkTonnerStatusType(this SuppliesStatusType self)
        {
            switch (self)
            {
                case SuppliesStatusType.Ready:
                    return SdkInkTonerStatusType.Ready;
                // Several device states collapse into one SDK state: NearEmpty and Empty_Warning
                // both become NearEmpty, and Empty and Toner_Ended both become Empty; unlisted
                // states give Unknown.
                case SuppliesStatusType.NearEmpty:
                case SuppliesStatusType.Empty_Warning:
                    return SdkInkTonerStatusType.NearEmpty;
                case SuppliesStatusType.Empty:
                case SuppliesStatusType.Toner_Ended:
                    return SdkInkTonerStatusType.Empty;
                case SuppliesStatusType.NoCartridge:
                    return SdkInkTonerStatusType.NoCartridge;
                case SuppliesStatusType.CartridgeError:
                    return SdkInkTonerStatusType.CartridgeError;
                default:
                    return SdkInkTonerStatusType.Unknown;
            }
        }

        public static SdkDeviceStatusInformation ToSdkDeviceStatusInformation(this StatusInformation self)
        {
            // Supplies that convert to null are removed before the list is built, so the list can
            // be shorter than Supplies.
            return new SdkDeviceStatusInformation(
                self.StatusCode,
                self.StatusMessage,
                self.StatusType,
                self.Supplies.Select(s=>ToSdkInkTonnerInformation(s)).Where(s=>s!=null).ToList()
            );
        }

        public static SdkInkTonerInformation ToSdkInkTonnerInformation(this ISupplyStatus self)
        {
            // The as cast turns any other ISupplyStatus implementation into null, which the
            // concrete overload then returns as null.
            return ToSdkInkTonnerInformation(self as InkTonnerSupplyStatus);
        }

        public static SdkInkTonerInformation ToSdkInkTonnerInformation(this InkTonnerSupplyStatus self)
        {

            // The null-conditional makes a null supply and an unlisted color end the same way,
            // with a null result.
            var ColorType = self?.Color.ToSdkInkTonerColorType();

            if (!ColorType.HasValue) return null;

            var status = self.StatusType.ToSdkInkTonnerStatusType();

            // States without a usable cartridge report 0 without reading the counters.
            var percentage =
                (
                    status == SdkInkTonerStatusType.CartridgeError ||
                    status == SdkInkTonerStatusType.NoCartridge ||
                    status == SdkInkTonerStatusType.Empty
                ) ? 0 : CalucuratePercentage(self.CurrentNum, self.MaxNum);

            return new SdkInkTonerInformation(ColorType.Value, status, percentage);
        }

        public static SdkInkTonerColorType? ToSdkInkTonerColorType(this InkTonerColorType self)
        {
            switch(self) {
                case InkTonerColorType.Yellow:
                    return SdkInkTonerColorType.Yellow;
                case InkTonerColorType.Magenta:
                    return SdkInkTonerColorType.Magenta;
                case InkTonerColorType.Cyan:
                    return SdkInkTonerColorType.Cyan;
                case InkTonerColorType.Black:
                    return SdkInkTonerColorType.Black;
            }

            return null;
        }

        /// <summary>
        /// Gives the integer percentage of currentNum over maxNum, truncated and clamped to 0..100:
        /// 37 of 120 gives 3700 / 120 = 30, 150 of 100 gives 100, and a maxNum of 0 gives 0 instead
        /// of dividing by zero.
        /// </summary>
        private static int CalucuratePercentage(int currentNum, int maxNum)
        {
            if (maxNum == 0) return 0;
            int percentage = currentNum * 100 / maxNum;
            return percentage > 100 ? 100 : percentage < 0 ? 0 : percentage;
        }
    }
}
