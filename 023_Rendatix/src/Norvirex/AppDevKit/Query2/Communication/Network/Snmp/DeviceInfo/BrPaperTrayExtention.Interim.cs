using Norvirex.Common.Device;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.DeviceInfo
{
    /// <summary>
    /// INTERIM: the tray names of 001's BrPaperFeedingTrayExtention / BrPaperEjectionTrayExtention,
    /// which OID_SerialNumber.cs uses but 001 keeps internal (notes/issue-9.md asks issue 7 to make
    /// them public). Delete this file then and let OID_SerialNumber.cs alias 001's classes.
    /// </summary>
    internal static class BrPaperFeedingTrayExtention
    {
        public static string MibName(this BrPaperFeedingTray tray)
        {
            switch (tray)
            {
                case BrPaperFeedingTray.AutoTray: return "AUTO";
                case BrPaperFeedingTray.MPTray: return "MP TRAY";
                case BrPaperFeedingTray.Tray1: return "TRAY1";
                case BrPaperFeedingTray.Tray2: return "TRAY2";
                case BrPaperFeedingTray.Tray3: return "TRAY3";
                case BrPaperFeedingTray.Tray4: return "TRAY4";
                case BrPaperFeedingTray.Tray5: return "TRAY5";
                default: return null;
            }
        }
    }

    internal static class BrPaperEjectionTrayExtention
    {
        public static string MibName(this Norvirex.Common.Device.BrPaperEjectionTray tray)
        {
            switch (tray)
            {
                case Norvirex.Common.Device.BrPaperEjectionTray.Auto: return "auto";
                case Norvirex.Common.Device.BrPaperEjectionTray.Tray1: return "tray-1";
                case Norvirex.Common.Device.BrPaperEjectionTray.Mailbox1: return "mailbox-1";
                case Norvirex.Common.Device.BrPaperEjectionTray.Mailbox2: return "mailbox-2";
                case Norvirex.Common.Device.BrPaperEjectionTray.Mailbox3: return "mailbox-3";
                case Norvirex.Common.Device.BrPaperEjectionTray.Mailbox4: return "mailbox-4";
                case Norvirex.Common.Device.BrPaperEjectionTray.Mailbox5: return "mailbox-5";
                case Norvirex.Common.Device.BrPaperEjectionTray.Mx_Stacker: return "MX Stacker";
                case Norvirex.Common.Device.BrPaperEjectionTray.Mx_Sorter: return "MX Sorter";
                case Norvirex.Common.Device.BrPaperEjectionTray.SFL: return "SFL";
                default: return null;
            }
        }
    }
}
