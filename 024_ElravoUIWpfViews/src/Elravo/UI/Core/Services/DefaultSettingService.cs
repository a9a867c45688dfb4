using System.Linq;
using Elravo.Common.Descriptor;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;

namespace Elravo.UI.Core.Services
{
    /// <summary>Factory scan settings of a device, chosen from what its scanner offers.</summary>
    public class DefaultSettingService
    {
        /// <summary>
        /// The updated factory preset scans in color when the scanner offers it, the plain one in the
        /// first tone offered; both at 300 dpi, or the nearest offered resolution.
        /// </summary>
        public ScanParam GetDefaultScanSettings(DeviceInfoCapability deviceInfo, LocalizeService localizeService, ScanCapability capability, PresetSettingType presetSettingType, ScanMode scanMode)
        {
            ColorTone tone = capability.ColorToneList.FirstOrDefault();
            if (presetSettingType == PresetSettingType.PST_Factory_Updated && capability.ColorToneList.Contains(ColorTone.Color))
            {
                tone = ColorTone.Color;
            }
            int resolution = capability.ResolutionList.Count == 0
                ? 300
                : capability.ResolutionList.OrderBy(r => System.Math.Abs(r - 300)).First();
            return ScanParam.CreateBuilder()
                .SetPresetSettingType(presetSettingType)
                .SetScanMode(scanMode)
                .SetColorTone(tone)
                .SetResolution(resolution)
                .Build();
        }
    }

    public static class PushScanSettingInfoExtensions
    {
        /// <summary>The same push-scan settings with every scan key of the device set to the given scan settings.</summary>
        public static PushScanSettingInfo SetScanKeySettingList(this PushScanSettingInfo info, ScanParam scanParam, ScanCapability capability, DeviceInfoCapability deviceInfo)
        {
            var builder = PushScanSettingInfo.CreateBuilder().SetIsSetPushScan(info.IsSetPushScan);
            foreach (PushScanSettingInfo.Types.ScanKeyType keyType in System.Enum.GetValues(typeof(PushScanSettingInfo.Types.ScanKeyType)))
            {
                builder.AddScanKeySettingList(new ScanKeySetting { ScanKeyType = keyType, ScanParam = scanParam });
            }
            return builder.Build();
        }
    }
}
