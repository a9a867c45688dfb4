namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    /// <summary>
    /// BR Info Maintenace ID2 ID一覧
    /// </summary>
    public enum BrInfoMaitenace2ID
    {
        /// <summary>
        /// Tray IDs 1 to 6 in this enum are the same as the tray numbers, and -1 marks an
        /// unrecognised ID.
        /// </summary>
        Tray1_Paper = 1,
        Tray2_Paper = 2,
        Tray3_Paper = 3,
        Tray4_Paper = 4,
        Tray5_Paper = 5,
        Tray6_Paper = 6,
        UNKOWN = -1,
    };
}
