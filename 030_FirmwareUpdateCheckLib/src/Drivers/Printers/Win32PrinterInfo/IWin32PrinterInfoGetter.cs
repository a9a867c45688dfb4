/*
 * Reads a printer's level-2 printer data and level-6 driver data by printer name.
 */
namespace FirmwareUpdateCheckLib.Drivers.Printers.Win32PrinterInfo
{
    public interface IWin32PrinterInfoGetter
    {
        PRINTER_INFO_2 GetPrinterInfo(string printerName);
        DRIVER_INFO_6 GetDriverInfo(string printerName);
    }
}
