using System;
using System.Collections.Generic;
using System.Linq;
using Rendatix.AppDevKit.Query2.Communication.Common.Parser.Common;
using Rendatix.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Rendatix.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    public class BrInfoMaintenanceParser
    {
        /// <summary>
        /// Joins the comma-separated hex values of every DATA line, in order, into one byte stream.
        /// Example: "DATA=01,01,02,00,64" gives bytes 1,1,2,0,100.
        /// </summary>
        public List<SupplyStatus> Parse(List<SupplyBaseInformation> orderList, string responcePJL)
        {
            try
            {
                byte[] rawData = new KeyAndValueParser().Parse(responcePJL)
                    .Where(kv => kv.Key?.ToUpper() == "DATA")
                    .SelectMany(kv => kv.Value?.Split(','))
                    .Select(v => (byte)Convert.ToInt32(v, 16))
                    .ToArray();

                return this.Parse(orderList, rawData);
            }
            catch (Exception)
            {
                // Any conversion failure, such as non-hex text, is reported as a parse error for
                // this parser.
                throw new CommandResponceParseException(this.GetType());
            }
        }

        public List<SupplyStatus> Parse(List<SupplyBaseInformation> orderList, byte[] rawData)
        {
            // Supplies in the caller's order come first, followed by the tray paper levels.
            return BrInfoMaintenance1Parser.Parse(orderList, rawData).Concat(BrInfoMaintenance2Parser.Parse(rawData)).ToList();
        }
    }
}
