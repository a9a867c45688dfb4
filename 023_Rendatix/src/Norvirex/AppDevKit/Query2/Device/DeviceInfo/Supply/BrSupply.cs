namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
  /// <summary>
  /// Supply's type.
  /// </summary>
  public enum SuppliesType
  {
    Ink_Toner,
    Scanner_Suuply,
    Paper,
    Unknown
  }

  /// <summary>
  /// Supply's detailed type
  /// </summary>
  public enum SuppliesDetailedType
  {
    /// <summary>
    /// Ink and toner values run from 1 to 4, scanner parts start at 101, and paper trays start at
    /// 201.
    /// </summary>
    Printer_Black_Color_Supply = 1,  //Printer Black color supply
    Printer_Cyan_Color_Supply = 2, //Printer Cyan color supply
    Printer_Magenta_Color_Supply = 3, //Printer Magenta color supply
    Printer_Yellow_Color_Supply = 4, //Printer Yellow color supply
    Scanner_PickupRoller = 101, //Scanner supply for Pickup-roller
    Scanner_SeparationPad = 102, //Scanner supply for SeparationPad
    Paper_Tray_1 = 201, //paper type Tray 1
    Paper_Tray_2 = 202, //paper type Tray 2
    Paper_Tray_3 = 203, //paper type Tray 3
    Paper_Tray_4 = 204, //paper type Tray 4
    /// <summary>
    /// Tray 5 is 206, not 205, so a tray value cannot be worked out as 200 plus the tray number.
    /// </summary>
    Paper_Tray_5 = 206, //paper type Tray 5
    Paper_Tray_6 = 207, //paper type Tray 6
    Unknown = -1,
    // names of the same values in the newer tree
    BlackInkToner = Printer_Black_Color_Supply,
    CyanInkToner = Printer_Cyan_Color_Supply,
    MagentaInkToner = Printer_Magenta_Color_Supply,
    YellowInkToner = Printer_Yellow_Color_Supply,
    Black = Printer_Black_Color_Supply,
    Cyan = Printer_Cyan_Color_Supply,
    Magenta = Printer_Magenta_Color_Supply,
    Yellow = Printer_Yellow_Color_Supply,
  }
}
