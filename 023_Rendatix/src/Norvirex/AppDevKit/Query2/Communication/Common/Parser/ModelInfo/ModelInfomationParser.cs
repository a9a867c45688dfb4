using System;
using System.Linq;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.ModelInfo
{
    /// <summary>
    /// Parses the "INFO BRMODELINFO" reply. Its layout is not in the repo and is defined here
    /// (README): DEVICETYPE=&lt;DeviceType name&gt;, SUPPLY=TRUE|FALSE (supplies are shown),
    /// SUPPLYORDER=&lt;comma separated SuppliesDetailedType names, e.g. Black,Cyan,Magenta,Yellow&gt;.
    /// </summary>
    public class ModelInfomationParser
    {
        /// <summary>
        /// Throws CommandResponceParseException when the reply names no known DEVICETYPE.
        /// </summary>
        public ModelInfoPJLData Parse(string response)
        {
            var values = new KeyAndValueParser().Parse(response);
            DeviceType deviceType;
            if (!Enum.TryParse(values.GetValue("DEVICETYPE") ?? "", true, out deviceType))
            {
                throw new CommandResponceParseException(this.GetType());
            }
            var order = (values.GetValue("SUPPLYORDER") ?? "")
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(name =>
                {
                    SuppliesDetailedType type;
                    return Enum.TryParse(name.Trim(), true, out type) ? type : SuppliesDetailedType.Unknown;
                })
                .ToList();
            return new ModelInfoPJLData(response, deviceType, values.GetValue("SUPPLY")?.ToBoolean() ?? false, order);
        }
    }
}
