/*
 * Looks up localized status text and a severity for one device family from the assembly's string
 * resources. The device type picks a key prefix, and each status code is appended to it to form a
 * resource key. Message lookups use a culture fixed once in the constructor. Severity lookups pass
 * no culture, so they use the current UI culture, and the stored value is parsed as an integer.
 */
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;

namespace Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage
{
    public class LocalStatusMessage : ILocalStatusMessage
    {
        public LocalStatusMessage(DeviceType deviceType, CultureInfo cultureInfo = null)
        {
            this.DeviceType = deviceType;
            // A null culture falls back to the current culture before it is narrowed.
            this.Culture = ConvertCulture(cultureInfo ?? CultureInfo.CurrentCulture);
        }

        public DeviceType DeviceType { get; }
        public CultureInfo Culture { get; }

        string StatusMessageIdPrefix
        {
            get
            {
                switch (this.DeviceType)
                {
                    case DeviceType.DT_Laser: return "LASER_";
                    case DeviceType.DT_Ds: return "DS_";
                    // Any device type other than laser or DS gets the ink prefix.
                    default: return "INK_";
                }
            }
        }
        string StatusTypePrefix
        {
            get { return StatusMessageIdPrefix + "StatusType_"; }
        }

        public string GetMessage(int statusCode)
        {
            // For a DS device and code 12 the key is "DS_12"; an absent key gives null.
            return Resources.ResourceManager.GetString(StatusMessageIdPrefix + statusCode.ToString(), this.Culture);
        }

        public StatusType GetStatusType(int statusCode)
        {
            try
            {
                var typeString = Resources.ResourceManager.GetString(StatusTypePrefix + statusCode.ToString());
                // A missing or non-numeric value makes int.Parse throw, and the catch maps that to
                // ST_Unknown.
                switch (int.Parse(typeString))
                {
                    case 0: return StatusType.ST_Normal;
                    case 1: return StatusType.ST_Warning;
                    case 2: return StatusType.ST_Error;
                    case 3: return StatusType.ST_Critical;
                    default: return StatusType.ST_Unknown;
                }
            }
            catch (Exception)
            {
                return StatusType.ST_Unknown;
            }
        }

        CultureInfo ConvertCulture(CultureInfo culture)
        {
            // Neutral cultures such as "fr" are kept unchanged.
            if (culture.IsNeutralCulture) return culture;
            var cultures = new List<string>()
            {
                "en-GB",
                "fr-CA",
                "pt-BR",
                "zh-Hant",
                "ja-JP",
            };
            // Matching ignores case. For example "fr-CA" is kept, but "fr-FR" is replaced by its
            // parent "fr".
            if (cultures.Select(c => c.ToLower()).Contains(culture.Name.ToLower()))
            {
                return culture;
            }
            else
            {
                return culture.Parent;
            }
        }
    }
}
