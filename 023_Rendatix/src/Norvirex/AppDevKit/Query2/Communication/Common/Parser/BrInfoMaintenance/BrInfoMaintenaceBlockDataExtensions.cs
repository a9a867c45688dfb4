/*
 * Looks up maintenance blocks by ID and returns the first enabled block whose ID matches, in the
 * sequence's own order. The single-ID overload wraps its ID in a one-element array and defers to
 * the array overload, so both share one matching rule.
 */
using System.Collections.Generic;
using System.Linq;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    /// <summary>
    /// IEnumerable<BrInfoMaintenaceBlockData>への拡張クラス
    /// </summary>
    public static class BrInfoMaintenaceBlockDataExtensions
    {
        /// <summary>
        ///  BrInfoMaintenaceBlockDataの探索メソッド
        /// 
        /// 　引数IDに一致する Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance.BrInfoMaintenaceBlockDataを探索。
        ///   該当するID、且つ、IsEnableがtrueのものだけを返す。
        /// </summary>
        /// <param name="self"></param>
        /// <param name="id"></param>
        /// <returns>見つからない場合は、nullが返されます。</returns>
        public static BrInfoMaintenaceBlockData FindOrNull(this IEnumerable<BrInfoMaintenaceBlockData> self, int id)
        {
            return self.FindOrNull(new[] { id });
        }

        /// <summary>
        /// BrInfoMaintenaceBlockDataの探索メソッド
        /// 
        /// 　引数IDsに一致する Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance.BrInfoMaintenaceBlockDataを探索。
        ///     該当するID、且つ、IsEnableがtrueのものだけを返す。
        /// </summary>
        /// <param name="self"></param>
        /// <param name="IDs"></param>
        /// <returns>見つからない場合は、nullが返されます。</returns>
        public static BrInfoMaintenaceBlockData FindOrNull(this IEnumerable<BrInfoMaintenaceBlockData> self, int[] IDs)
        {
            // Disabled blocks are skipped even when their ID matches, so a later enabled duplicate
            // wins. An empty IDs array matches nothing and yields the default value.
            return self.Where(s => IDs.Contains(s.ID))
                .Where(s => s.IsEnable)
                .FirstOrDefault();
        }

    }
}
