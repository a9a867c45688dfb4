/*
 * Names 16-bit USB vendor IDs, grouped by vendor family, so code can compare a device's vendor ID
 * against named constants instead of bare numbers.
 */
using System;

namespace Norvirex.AppDevKit.Discovery
{
    /// <summary>
    /// With no access modifier the enum is internal to its assembly. The UInt16 base keeps every
    /// value within 0 to 65535, the range of a USB vendor ID field. Casting any ushort to this type
    /// succeeds even when no member matches, so Enum.IsDefined is needed to tell a listed vendor
    /// from an unlisted one.
    /// </summary>
    enum UsbVendor : UInt16
    {
        //cf. /etc/hotplug/usb.distmap
        //http://linux-hotplug.sourceforge.net/
        //http://www.linux-usb.orgr/usb.ids /etc/udev/usb.ids

        Rendatix = 0x04F9,       //1273
        HP = 0x03F0,            //1008
        /// <summary>
        /// Its two bytes are those of the member above in swapped order, so an ID read in the
        /// opposite byte order matches this member rather than that one.
        /// </summary>
        HP2 = 0xF003,           //61443
        Epson_Imaging = 0x03F8, //1016
        Seiko_Epson = 0x04B8,   //1208
        Epson_America = 0x0570, //1392
        Canon = 0x04a9,         //1193
        ITT_Canon = 0x04D1,     //1233
        Canon_Information_Systems = 0x052C, //1324
        Canon_Computer_Systems = 0x07BC,    //1980
        Canon_Electronics = 0x1083,         //4227
        FujitsuICL_Computers = 0x0406,  //1030
        Fujitsu = 0x04C5,               //1221
        FujitsuICL_Systems = 0x04F5,    //1269
        Fujitsu_Microelectronics = 0x054A,  //1354
        Fujitsu_Laboratories_of_America = 0x06AC,   //1708
        Fujitsu_Computer_Products_of_America = 0x087E, //2174
        Fujitsu_Siemens_Computers = 0x08D4,    //2260
        Fujitsu_Media_Devices = 0x0A4B,        //2635
        /// <summary>
        /// This is a different ID from the earlier member with the same name stem; the numeric
        /// suffix only keeps the names unique, so each name still maps to one value.
        /// </summary>
        Fujitsu_Siemens_Computers2 = 0x0BF8,    //3064
        Fujitsu2 = 0x2FB2,                      //12210
        
        Fuji_Xerox = 0x0550,                    //1360
        Fuji_PhotoFilm = 0x04CB,                //1227
        Fuji_FilmMicrodevices = 0x05A2,         //1442

        NEC_Corp = 0x0409,      //1033
        NEC_Inc = 0x073E,       //1854
        NEC_infrontia = 0x0AAE, //2734
        NEC_Viewtechnology = 0x0B61,    //2913

        Kodak = 0x040A,                 //1034
        Kodak_Digital = 0x0564,         //1380

        Lenovo = 0x17EF,                //6127

        Lexmark = 0x043D,               //1085

        Hitachi = 0x045B,                       //1115
        Hitachi2 =    0x04A4,                   //1188
        Hitachi_America = 0x0503,               //1283
        Hitachi_Maxell = 0x0858,                //2136
        Hitachi_ULSI_Systems = 0x0B37,          //2871
        Hitachi_Semiconductor_and_Devices_Sales = 0x0BB8,   //3000
        Hitachi_Shin_Din_Cable = 0x0CD9,        //3289
        Hitachi_Cable = 0x0EF0,                 //3824
        Hitachi_Video_and_Information_System = 0x1696, //5782

        /// <summary>
        /// Only three hex digits are written here, yet the value equals the four-digit form 0x046C,
        /// so lookups by number are unaffected.
        /// </summary>
        Toshiba_DME = 0x46C,        //1132
        Toshiba_America = 0x0480,   //1152
        Toshiba_Electronics_Taiwan = 0x04BD,   //1213
        Toshiba_America_Electronic = 0x04C6,   //1222
        Toshiba = 0x06D5,               //1749
        Toshiba_TEC = 0x08A6,           //2214
        Toshiba_Information_And_Industrial_Sys_And_Services = 0x092A,   //2346
        Toshiba_Corp = 0x0930,          //2352
        Toshiba_DME2 = 0x1132,          //4402

        Kyocera = 0x0482,               //1154
        Kyocera_Wireless = 0x0C88,      //3208
        Kyocera_Elco = 0x1184,          //4484

        Konica = 0x04C8,                //1224
        Konica_Minolta  = 0x132b,       //4907

        Oki_Semiconductor = 0x04D7,     //1239
        Oki_Data = 0x06BC,              //1724
        Oki_Electric = 0x070A,          //1802

        Ricoh = 0x05CA,               //1482
        Tohoku_Ricoh = 0x05D3,        //1491
        Ricoh_Printing_Systems = 0x13BE,     //5054

        Casio_Computer = 0x07CF,        //1999

        Samsung_Info = 0x0419,          //1049
        Samsung_Info2 = 0x0434,         //1076
        Samsung_SemiConductor = 0x0492, //1170
        Samsung_Electronics = 0x04E8,   //1256
        Samsung_ElectroMechanics = 0x055D, //1373
        Samsung_Electronics_America = 0x057A, //1402
        Samsung_Techwin = 0x0839,           //2105
        /// <summary>
        /// The enum has no catch-all member, so an unlisted vendor ID has no name and ToString
        /// prints it as its plain number.
        /// </summary>
        Samsung_OptoElectroncs = 0x1FAB,    //8107
    }

}
