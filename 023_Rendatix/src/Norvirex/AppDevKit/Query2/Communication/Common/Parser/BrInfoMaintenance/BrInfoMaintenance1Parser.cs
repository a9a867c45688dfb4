/*
 * Turns a raw maintenance byte reply into SupplyStatus objects for the supplies a caller asks for.
 * Parse splits the bytes into ID-tagged blocks once, then picks a path for each requested supply
 * by its type. Ink/toner first tries the block layout read by the V2 method and falls back to the
 * two-byte layout read by V1. Every other type goes through the DocumentScanner path as a
 * current/maximum pair. Block IDs come from a SupplyIdHodler built from the detailed type, and
 * where a status block is read it is mapped through GetSupplyStatusType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    public class BrInfoMaintenance1Parser
    {
        public static List<SupplyStatus> Parse(List<SupplyBaseInformation> orderList, byte[] rawData)
        {
            List<BrInfoMaintenaceBlockData> brInfoMaintenaceDataList = BrInfoMaintenanceToBlockDataParser.Parse(rawData);
            // A null orderList gives an empty list. A requested supply with no matching block is
            // dropped, so the result keeps request order but may be shorter than the request.
            return orderList?
                .Select(supplyBaseInfo => GetSupplyStatus(brInfoMaintenaceDataList, supplyBaseInfo))
                .Where(supplyStatus => supplyStatus != null)
                .ToList() ?? new List<SupplyStatus>();
        }

        private static SupplyStatus GetSupplyStatus(List<BrInfoMaintenaceBlockData> dataList, SupplyBaseInformation baseInfo)
        {
            // Model info 仕様SPECIFICATION_RENDATIX_QUERY_MODEL_INFO_ver3.4と製品機種の挙動が異なる為、以下のように独自実装した
            if (baseInfo.Type == SuppliesType.Ink_Toner)
            {
                return GetSupplyStatusInkToner(dataList, baseInfo);
            }

            return GetSupplyStatusDocumentScanner(dataList, baseInfo);
        }

        private static SupplyStatus GetSupplyStatusInkToner(List<BrInfoMaintenaceBlockData> dataList, SupplyBaseInformation baseInfo)
        {
            // A V2 result wins whenever the block at RemainningID exists, and V1 is read only when
            // that block is absent.
            SupplyStatus supplyStatusV2 = GetSupplyStatusInkToner_V2(dataList, baseInfo);
            if (supplyStatusV2 != null)
            {
                return supplyStatusV2;
            }

            return GetSupplyStatusInkToner_V1(dataList, baseInfo);
        }

        private static SupplyStatus GetSupplyStatusInkToner_V2(List<BrInfoMaintenaceBlockData> dataList, SupplyBaseInformation baseInfo)
        {
            SupplyIdHodler supplyIdHolder = new SupplyIdHodler(baseInfo.DetailedType);

            BrInfoMaintenaceBlockData remainningData = dataList.FindOrNull((int)supplyIdHolder.RemainningID);
            if (remainningData == null)
            {
                return null;
            }
            int remainingValue = remainningData.Value.Value;

            // Only the current amount is read here, so the maximum is fixed at 100.
            const int maxRemainning = 100;
            SuppliesStatusType statusType = GetSupplyStatusType(dataList, supplyIdHolder);

            // Builds a new base info from the holder's DetailedType instead of passing baseInfo on
            // as the V1 and scanner paths do.
            return new SupplyStatus(new SupplyBaseInformation(SuppliesType.Ink_Toner, supplyIdHolder.DetailedType), statusType, maxRemainning, remainingValue);
        }

        private static SupplyStatus GetSupplyStatusInkToner_V1(List<BrInfoMaintenaceBlockData> dataList, SupplyBaseInformation baseInfo)
        {
            SupplyIdHodler supplyIdHolder = new SupplyIdHodler(baseInfo.DetailedType);
            BrInfoMaintenaceBlockData remainningData = dataList.FindOrNull((int)supplyIdHolder.OldRemainningID);
            if (remainningData == null)
            {
                return null;
            }

            // The old block packs maximum and current into exactly two bytes, so RawData {100, 35}
            // gives a maximum of 100 and a current value of 35. Any other length yields no status.
            if(remainningData.Value.RawData.Length != 2)
            {
                return null;
            }

            byte maxRemainning = remainningData.Value.RawData[0];
            byte remainning = remainningData.Value.RawData[1];
            SuppliesStatusType statusType = GetSupplyStatusType(dataList, supplyIdHolder);

            return new SupplyStatus(baseInfo, statusType, maxRemainning, remainning);
        }

        private static SupplyStatus GetSupplyStatusDocumentScanner(List<BrInfoMaintenaceBlockData> dataList, SupplyBaseInformation baseInfo)
        {
            SupplyIdHodler supplyIdHolder = new SupplyIdHodler(baseInfo.DetailedType);
            BrInfoMaintenaceBlockData remainningData = dataList.FindOrNull((int)supplyIdHolder.RemainningID);
            BrInfoMaintenaceBlockData maxRemainningData = dataList.FindOrNull((int)supplyIdHolder.MaxRemainningID);
            // Both counters are required, and if either block is absent the supply is left out.
            if (remainningData == null || maxRemainningData == null)
            {
                return null;
            }

            // The status block is not read on this path. A supply is Empty once the remaining
            // count reaches the maximum, such as 5000 of 5000, and Ready below it, such as 4000 of
            // 5000.
            int remainningValue = remainningData.Value.Value;
            int maxRemainningValue = maxRemainningData.Value.Value;

            //　Model info 仕様SPECIFICATION_RENDATIX_QUERY_MODEL_INFO_ver３.4と製品機種の挙動が異なる為、以下のように独自実装した
            SuppliesStatusType statusType = remainningValue >= maxRemainningValue ? SuppliesStatusType.Empty : SuppliesStatusType.Ready;
            return new SupplyStatus(baseInfo, statusType, maxRemainningValue, remainningValue);
        }

        private static SuppliesStatusType GetSupplyStatusType(List<BrInfoMaintenaceBlockData> dataList, SupplyIdHodler holder)
        {
            // A missing status block means Unknown.
            BrInfoMaintenaceBlockData stateData = dataList.FindOrNull((int)holder.StatusID);
            if (stateData == null)
            {
                return SuppliesStatusType.Unknown;
            }

            // Numbers outside the SuppliesStatusType enum become Unknown instead of an undefined
            // enum value.
            if(!Enum.IsDefined(typeof(SuppliesStatusType), stateData.Value.Value))
            {
                return SuppliesStatusType.Unknown;
            }

            return (SuppliesStatusType)stateData.Value.Value;
        }
    }
}
