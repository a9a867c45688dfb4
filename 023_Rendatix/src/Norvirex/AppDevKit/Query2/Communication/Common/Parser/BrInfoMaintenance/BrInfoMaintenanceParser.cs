/*
 * Parses maintenance replies into supply lists. The older overloads return SupplyStatus items:
 * results for the requested supplies, followed by paper trays read from the same bytes. The newer
 * overloads return ISupplyStatus items, can take the trays from a second reply and can add
 * life-page counts. The string overloads decode DATA hex text into bytes and hand it to the byte
 * overloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Query2.Communication.Common.Parser.Common;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    public class BrInfoMaintenanceParser
    {
        public List<SupplyStatus> Parse(List<SupplyBaseInformation> orderList, string responcePJL)
        {
            try
            {
                // Every DATA value, matched in any letter case, is split on commas and each piece
                // is read as hex, in line order. DATA=01,0A followed by DATA=FF gives {0x01, 0x0A,
                // 0xFF}.
                byte[] rawData = new KeyAndValueParser().Parse(responcePJL)
                    .Where(kv => kv.Key?.ToUpper() == "DATA")
                    .SelectMany(kv => kv.Value?.Split(','))
                    .Select(v => (byte)Convert.ToInt32(v, 16))
                    .ToArray();

                return this.Parse(orderList, rawData);
            }
            catch (Exception)
            {
                // Any failure, including bad hex text, surfaces as CommandResponceParseException
                // naming this parser.
                throw new CommandResponceParseException(this.GetType());
            }
        }

        public List<SupplyStatus> Parse(List<SupplyBaseInformation> orderList, byte[] rawData)
        {
            return BrInfoMaintenance1Parser.Parse(orderList, rawData).Concat(BrInfoMaintenance2Parser.Parse(rawData)).ToList();
        }

        /// <summary>
        /// Newer form: supplies in <paramref name="orderList"/> order (with their ISO and coverage
        /// life page counts when <paramref name="isEnableDisplayLifePageCount"/>), then the paper trays.
        /// </summary>
        public List<ISupplyStatus> Parse(List<SuppliesBaseInformation> orderList, bool isEnableDisplayLifePageCount, string responcePJL)
        {
            // Uses the same hex decoding as the older string overload but has no try block, so
            // conversion exceptions reach the caller unchanged.
            var rawData = new KeyAndValueParser().Parse(responcePJL)
                .Where(kv => kv.Key?.ToUpper() == "DATA")
                .SelectMany(kv => kv.Value?.Split(','))
                .Select(v => (byte)Convert.ToInt32(v, 16))
                .ToArray();
            return this.Parse(orderList, isEnableDisplayLifePageCount, rawData);
        }

        public List<ISupplyStatus> Parse(List<SuppliesBaseInformation> orderList, bool isEnableDisplayLifePageCount, byte[] rawData)
        {
            return this.Parse(orderList, isEnableDisplayLifePageCount, new List<byte[]>() { rawData });
        }

        /// <summary>
        /// One reply holds ink/toner and paper blocks; with two replies (BrInfoMaintenance,
        /// BrInfoMaintenance2) the supplies come from the first and the paper trays from the second.
        /// </summary>
        public List<ISupplyStatus> Parse(List<SuppliesBaseInformation> orderList, bool isEnableDisplayLifePageCount, List<byte[]> rawDataList)
        {
            // A null entry becomes an empty array, which yields no blocks. With a single entry,
            // the paper trays are read from the same bytes.
            var rawData = rawDataList[0] ?? new byte[0];
            var paperRawData = rawDataList.Count > 1 ? rawDataList[1] ?? new byte[0] : rawData;
            var blocks = BrInfoMaintenanceToBlockDataParser.Parse(rawData);
            var result = new List<ISupplyStatus>();
            foreach (var baseInfo in orderList ?? new List<SuppliesBaseInformation>())
            {
                // Reuses the older parser on a one-item list so the choice between the V2, V1 and
                // scanner paths stays in one place. A supply that parser cannot read is skipped.
                var status = BrInfoMaintenance1Parser.Parse(new List<SupplyBaseInformation>() { new SupplyBaseInformation(baseInfo.Type, baseInfo.DetailedType) }, rawData).FirstOrDefault();
                if (status == null)
                {
                    continue;
                }
                // This is the offset from BlackInkToner, and the life-page IDs are read at the
                // same offset from their Black IDs, so both enums must keep a matching order. A
                // DetailedType two past BlackInkToner reads ISO_Life_Page_Count_Black + 2.
                var color = (int)baseInfo.DetailedType - (int)SuppliesDetailedType.BlackInkToner;
                var withLifePage = isEnableDisplayLifePageCount && baseInfo.Type == SuppliesType.Ink_Toner;
                result.Add(new InkTonnerSupplyStatus(baseInfo, status.StatusType, status.MaxNum, status.CurrentNum,
                    withLifePage ? LifePage(blocks, BrInfoMaitenaceID.ISO_Life_Page_Max_Count_Black + color, BrInfoMaitenaceID.ISO_Life_Page_Count_Black + color) : null,
                    withLifePage ? LifePage(blocks, BrInfoMaitenaceID.Coverage_Life_Page_Max_Count_Black + color, BrInfoMaitenaceID.Coverage_Life_Page_Count_Black + color) : null));
            }
            foreach (var paper in BrInfoMaintenance2Parser.Parse(paperRawData))
            {
                // The tray number is the position in this array plus one, so Paper_Tray_1 gives 1
                // and Paper_Tray_6 gives 6. The paper parser yields no other types.
                var tray = Array.IndexOf(new[] { SuppliesDetailedType.Paper_Tray_1, SuppliesDetailedType.Paper_Tray_2, SuppliesDetailedType.Paper_Tray_3,
                    SuppliesDetailedType.Paper_Tray_4, SuppliesDetailedType.Paper_Tray_5, SuppliesDetailedType.Paper_Tray_6 }, paper.BaseInfo.DetailedType) + 1;
                result.Add(new PaperSupplyStatus((PaperTrayType)tray, paper.MaxNum, paper.CurrentNum));
            }
            return result;
        }

        private static LifePageStatus LifePage(List<BrInfoMaintenaceBlockData> blocks, BrInfoMaitenaceID maxId, BrInfoMaitenaceID countId)
        {
            var max = blocks.FindOrNull((int)maxId);
            var count = blocks.FindOrNull((int)countId);
            // Returns null unless both the max block and the count block exist.
            return max == null || count == null ? null : LifePageStatus.Create(max.Value.Value, count.Value.Value, false);
        }
    }
}
