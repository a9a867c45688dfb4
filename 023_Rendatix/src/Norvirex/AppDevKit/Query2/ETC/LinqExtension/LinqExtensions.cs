/*
 * Returns the last count elements of a sequence by counting the whole source first, then skipping
 * everything before the tail.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.ETC.LinqExtension
{
    /// <summary>
    /// LINQ拡張クラス
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// count分だけを末尾から取得する。
        /// </summary>
        public static IEnumerable<T> TakeLastEx<T>(this IEnumerable<T> self, int count)
        {
            int c = self.Count();
            if (c <= count)
            {
                return self;
            }
            else
            {
                // For 10 items and count 3, this skips 7 and takes 3. When count is at least the
                // length, the branch above returns the source itself unchanged.
                return self.Skip(c - count).Take(count);
            }
        }
    }
}
