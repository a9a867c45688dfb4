/*
 * Builds paper tray statuses from a maintenance byte reply without any order given by the caller.
 * Parse splits the bytes into blocks, then tries every BrInfoMaitenace2ID value as a block ID.
 * Each found block whose ID maps to one of trays 1 to 6 becomes a Paper SupplyStatus, and all
 * others are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    public class BrInfoMaintenance2Parser
    {
        public static List<SupplyStatus> Parse(byte[] rawData)
        {
            List<BrInfoMaintenaceBlockData> brInfoMaintenaceDataList = BrInfoMaintenanceToBlockDataParser.Parse(rawData);

            return EnumrateBrInfoMaitenace2ID()
                .Select(id => GetSupplyStatusPaperRemainning(brInfoMaintenaceDataList, id))
                .Where(supplyStatus => supplyStatus != null)
                .ToList();
        }

        private static IEnumerable<BrInfoMaitenace2ID> EnumrateBrInfoMaitenace2ID()
        {
            // Enum.GetValues returns the members sorted by value, so trays come out in ascending
            // ID order rather than in declaration order.
            foreach (var value in Enum.GetValues(typeof(BrInfoMaitenace2ID)))
            {
                yield return (BrInfoMaitenace2ID)value;
            }
        }

        private static SupplyStatus GetSupplyStatusPaperRemainning(List<BrInfoMaintenaceBlockData> dataList, BrInfoMaitenace2ID id)
        {
            BrInfoMaintenaceBlockData remainningData = dataList.FindOrNull((int)id);
            if (remainningData == null)
            {
                return null;
            }

            int remainningValue = remainningData.Value.Value;

            // Only the block's value is read, so the maximum is fixed at 100 and the status stays
            // Unknown. The block's enable flag is not consulted.
            const int maxRemainningValue = 100;
            const SuppliesStatusType statusType = SuppliesStatusType.Unknown;
            SuppliesDetailedType supplyDetailedType = BrInfoMaitenace2ID_2_SupplyDetailedType(id);
            // An ID with no tray mapping ends here, which keeps the result to trays 1 to 6.
            if (supplyDetailedType == SuppliesDetailedType.Unknown)
            {
                return null;
            }

            SupplyBaseInformation baseInfo = new SupplyBaseInformation(SuppliesType.Paper, supplyDetailedType);
            return new SupplyStatus(baseInfo, statusType, maxRemainningValue, remainningValue);
        }

        /// <summary>
        /// Maps Tray1_Paper through Tray6_Paper to the matching Paper_Tray detailed types and
        /// everything else to Unknown, which the caller treats as a skip.
        /// </summary>
        private static SuppliesDetailedType BrInfoMaitenace2ID_2_SupplyDetailedType(BrInfoMaitenace2ID id)
        {
            switch (id)
            {
                case BrInfoMaitenace2ID.Tray1_Paper:
                    return SuppliesDetailedType.Paper_Tray_1;
                case BrInfoMaitenace2ID.Tray2_Paper:
                    return SuppliesDetailedType.Paper_Tray_2;
                case BrInfoMaitenace2ID.Tray3_Paper:
                    return SuppliesDetailedType.Paper_Tray_3;
                case BrInfoMaitenace2ID.Tray4_Paper:
                    return SuppliesDetailedType.Paper_Tray_4;
                case BrInfoMaitenace2ID.Tray5_Paper:
                    return SuppliesDetailedType.Paper_Tray_5;
                case BrInfoMaitenace2ID.Tray6_Paper:
                    return SuppliesDetailedType.Paper_Tray_6;
                default:
                    return SuppliesDetailedType.Unknown;
            }
        }
    }
}
