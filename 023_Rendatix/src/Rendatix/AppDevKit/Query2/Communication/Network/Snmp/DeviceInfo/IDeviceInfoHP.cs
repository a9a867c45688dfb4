/*
 * Numbers input and output trays from 0, where 0 is the automatic choice.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo
{
  /// <summary>
  /// Platen number.
  /// </summary>
  public enum BrPaperFeedingTray
  {
    AutoTray = 0,
    MPTray,
    /// <summary>
    /// Tray1 through Tray5 take the implicit values 2 to 6.
    /// </summary>
    Tray1,
    Tray2,
    Tray3,
    Tray4,
    Tray5
  }

  /// <summary>
  /// Discharge number.
  /// </summary>
  public enum BrPaperEjectionTray
  {
    Auto = 0,
    Tray1,
    Mailbox1,
    Mailbox2,
    Mailbox3,
    Mailbox4,
    Mailbox5,
    Mx_Stacker,
    Mx_Sorter,
    SFL
  }
}
