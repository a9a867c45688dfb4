/*
 * Enumerates device categories with explicit integer values that are not in order and include -1
 * and -2.
 */
namespace Norvirex.AppDevKit.Common
{
    public enum DeviceCategory
    {
        Inkjet = 0,
        LaserOrLED = 1,
        DocumentScanner = 2,
        Thermal = 3,
        Unclassified = -1,
        Demonstration = -2,
        Printer = 4,
        PrinterWithMfcCom = 5
    }
}
