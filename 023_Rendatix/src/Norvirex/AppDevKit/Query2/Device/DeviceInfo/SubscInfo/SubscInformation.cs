/*
 * Holds five subscription-service flags that the constructor sets once and that never change
 * afterwards. Nothing ties the flags to one another, so IsPrintSupported can be true while
 * IsSupported is false.
 */
namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.SubscInfo
{
    /// <summary>
    /// Subscription-service flags of a device (five flags, in constructor order).
    /// </summary>
    public class SubscInformation
    {
        public SubscInformation(bool isSupported, bool isPrintSupported, bool isScanSupported, bool isStatusSupported, bool isEnabled)
        {
            IsSupported = isSupported;
            IsPrintSupported = isPrintSupported;
            IsScanSupported = isScanSupported;
            IsStatusSupported = isStatusSupported;
            IsEnabled = isEnabled;
        }

        public bool IsSupported { get; }
        public bool IsPrintSupported { get; }
        public bool IsScanSupported { get; }
        public bool IsStatusSupported { get; }
        public bool IsEnabled { get; }
    }
}
