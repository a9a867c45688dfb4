/*
 * Declares the shared enumerations for the USB socket code: device categories, a transfer
 * direction used to choose which timeout to set, numeric vendor values and a workflow service
 * start/stop state.
 */
namespace Norvirex.Platform.Win32
{
    public enum BrUsbDeviceType
    {
        InkjetPrinterMFC = 0,
        LaserOrLEDPrinterMFC = 1,
        DocumentScanner = 2,
        ThermalPrinter = 3,
        Unknown = 4,
    }

    public enum Direction
    {
        Input = 0,
        Output = 1,
    }

    public enum UsbDeviceVendor
    {
        BR = 1273,
        JL = 6127,
        EF = 1360,
        ALL = 65535,
    }

    public enum WorkflowServiceStatus
    {
        Stop = 0,
        Start = 1,
    }
}
