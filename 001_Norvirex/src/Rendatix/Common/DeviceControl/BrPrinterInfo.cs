/*
 * Holds a printer's model, device and PDL types plus duplex and color support, as settable
 * properties with defaults from the constructor.
 */
namespace Rendatix.Common.DeviceControl
{
    public class BrPrinterInfo
    {
        public Common.Device.BrDeviceModelType DeviceType { get; set; }
        public Common.Device.BrPrinterModelType PrinterType { get; set; }
        public Common.Device.BrPrinterPDL PDLType { get; set; }
        public bool SupportDuplex { get; set; }
        public bool SupportColor { get; set; }

        /// <summary>
        /// Starts as an inkjet with neither duplex nor color; DeviceType is not assigned here, so
        /// it keeps its enum's zero value until set.
        /// </summary>
        public BrPrinterInfo()
        {
            PrinterType = Common.Device.BrPrinterModelType.PRINT_INKJET;
            PDLType = Common.Device.BrPrinterPDL.RendatixCommonPDL_AutoPageFlip;
            SupportDuplex = false;
            SupportColor = false;
        }
    }
}
