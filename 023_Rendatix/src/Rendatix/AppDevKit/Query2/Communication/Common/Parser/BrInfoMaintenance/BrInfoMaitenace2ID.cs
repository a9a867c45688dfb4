/*
 * Numbers paper trays 1 to 6 with consecutive IDs, and -1 when unrecognized.
 */
namespace Rendatix.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
  public enum BrInfoMaitenace2ID
  {
    Tray1_Paper = 1, /* 0x01 */
    Tray2_Paper = 2, /* 0x02 */
    Tray3_Paper = 3, /* 0x03 */
    Tray4_Paper = 4, /* 0x04 */
    Tray5_Paper = 5, /* 0x05 */
    Tray6_Paper = 6, /* 0x06 */
    UNKOWN = -1,
  }
}
