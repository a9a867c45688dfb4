/*
 * Numeric IDs of maintenance information items, grouped in ranges. Within each four-color group
 * the IDs run black, cyan, magenta, yellow in steps of one, e.g. INK_BLACK is 161 and INK_YELLOW
 * is 164.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.BrInfoMaintenance
{
    /// <summary>
    /// BR Info Maintenace ID一覧
    /// </summary>
    public enum BrInfoMaitenaceID
    {
        BLACK_STATUS = 49,
        CYAN_STATUS = 50,
        MAGENTA_STATUS = 51,
        YELLOW_STATUS = 52,
        LIFE_BLACK = 129,
        LIFE_CYAN = 130,
        LIFE_MAGENTA = 131,
        LIFE_YELLOW = 132,
        INK_BLACK = 161,
        INK_CYAN = 162,
        INK_MAGENTA = 163,
        INK_YELLOW = 164,
        /// <summary>
        /// Roller and pad items come as count/max pairs, with each max ID one above its count.
        /// </summary>
        PICKUP_ROLLER_CNT = 193, //!< ピックアップローラ残量
        PICKUP_ROLLER_MAX = 194, //!< ピックアップローラMAX
        SEPARATION_PAD_CNT = 195,
        SEPARATION_PAD_MAX = 196,

        /// <summary>
        /// These are declared after 193 to 196 but numbered 165 to 172, filling the gap between
        /// INK_YELLOW (164) and 176, so do not rely on declaration order.
        /// </summary>
        Cartridge_Life_Black = 165,
        Cartridge_Life_Cyan = 166,
        Cartridge_Life_Magenta = 167,
        Cartridge_Life_Yellow = 168,

        SubTank_Life_Black = 169,
        SubTank_Life_Cyan = 170,
        SubTank_Life_Magenta = 171,
        SubTank_Life_Yellow = 172,

        /// <summary>
        /// Each ISO and Coverage count ID (176 to 183) has its max ID 8 higher, e.g.
        /// ISO_Life_Page_Count_Black is 176 and ISO_Life_Page_Max_Count_Black is 184.
        /// </summary>
        ISO_Life_Page_Count_Black = 176,
        ISO_Life_Page_Count_Cyan = 177,
        ISO_Life_Page_Count_Magenta = 178,
        ISO_Life_Page_Count_Yellow = 179,

        Coverage_Life_Page_Count_Black = 180,
        Coverage_Life_Page_Count_Cyan = 181,
        Coverage_Life_Page_Count_Magenta = 182,
        Coverage_Life_Page_Count_Yellow = 183,

        ISO_Life_Page_Max_Count_Black = 184,
        ISO_Life_Page_Max_Count_Cyan = 185,
        ISO_Life_Page_Max_Count_Magenta = 186,
        ISO_Life_Page_Max_Count_Yellow = 187,

        Coverage_Life_Page_Max_Count_Black = 188,
        Coverage_Life_Page_Max_Count_Cyan = 189,
        Coverage_Life_Page_Max_Count_Magenta = 190,
        Coverage_Life_Page_Max_Count_Yellow = 191,

        /// <summary>
        /// Negative, so it cannot clash with any ID above.
        /// </summary>
        UNKOWN = -1,


    };
}
