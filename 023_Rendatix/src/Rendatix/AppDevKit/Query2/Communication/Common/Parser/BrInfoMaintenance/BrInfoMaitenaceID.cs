/*
 * Lists supply IDs: status, life and ink for black, cyan, magenta and yellow, plus pickup-roller
 * and separation-pad counts and maximums, with -1 for unknown.
 */
namespace Rendatix.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
  public enum BrInfoMaitenaceID
  {
    BLACK_STATUS = 49, /* '1' */
    CYAN_STATUS = 50, /* '2' */
    MAGENTA_STATUS = 51, /* '3' */
    YELLOW_STATUS = 52, /* '4' */

    LIFE_BLACK = 129, /* 0x81 */
    LIFE_CYAN = 130, /* 0x82 */
    LIFE_MAGENTA = 131, /* 0x83 */
    LIFE_YELLOW = 132, /* 0x84 */

    INK_BLACK = 161, /* 0xA1 */
    INK_CYAN = 162, /* 0xA2 */
    INK_MAGENTA = 163, /* 0xA3 */
    INK_YELLOW = 164, /* 0xA4 */

    /// <summary>
    /// Each part's count ID is followed by its maximum ID.
    /// </summary>
    PICKUP_ROLLER_CNT = 193, /* 0xC1 */
    PICKUP_ROLLER_MAX = 194, /* 0xC2 */
    SEPARATION_PAD_CNT = 195, /* 0xC3 */
    SEPARATION_PAD_MAX = 196, /* 0xC4 */
    UNKOWN = -1,
  }
}
