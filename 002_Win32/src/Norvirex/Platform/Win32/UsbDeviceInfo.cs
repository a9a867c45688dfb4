namespace Norvirex.Platform.Win32
{
    /// <summary>
    /// One USB device as BrUsb.EnumerateDevices finds it.
    /// </summary>
    public class UsbDeviceInfo
    {
        public int VendorID { get; set; }
        public int ProductID { get; set; }
        public BrUsbDeviceType DeviceType { get; set; } = BrUsbDeviceType.Unknown;
        public bool PrintSupport { get; set; }
        public bool ScanSupport { get; set; }
        public bool WorkflowSupport { get; set; }
        public bool PrinterDriverInstalled { get; set; }
        public bool ScannerDriverInstalled { get; set; }
        public bool DocumentScanner { get; set; }
        public bool PossiblyMultiFunctionDevice { get; set; }
        public string VirtualPrinterPort { get; set; }
        public string ModelName { get; set; }
        public string VendorName { get; set; }
        public string SerialNumber { get; set; }
        public string PrinterFriendlyName { get; set; }
        public string ScannerFriendlyName { get; set; }
        public string Location { get; set; }
    }
}
