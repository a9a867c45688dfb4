using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Query2.ETC.EnumExtension;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.FunctionCapability
{
    /// <summary>
    /// Parses the device's function capability list: names such as "TIMESYNC PAGECNTFUNC", separated
    /// by blanks, commas, semicolons or line breaks, optionally quoted. Unknown names are skipped.
    /// </summary>
    public class DeviceFunctionCapabilitiesParser
    {
        public IEnumerable<DeviceFunctionCapability> Parse(string response)
        {
            if (string.IsNullOrEmpty(response))
            {
                return Enumerable.Empty<DeviceFunctionCapability>();
            }
            var names = response.Split(new[] { ' ', ',', ';', '\r', '\n', '\t', '"', '\0' }, StringSplitOptions.RemoveEmptyEntries);
            return Enum.GetValues(typeof(DeviceFunctionCapability))
                .Cast<DeviceFunctionCapability>()
                .Where(c => names.Contains(c.GetStringValue(), StringComparer.OrdinalIgnoreCase))
                .ToList();
        }
    }
}
