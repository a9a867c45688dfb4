/*
 * Maps a device model type to fixed capability records for its print side and its scan side. Each
 * class has one public static factory that switches on BrDeviceModelType, sorts the models into
 * four series and hands off to a private builder for that series. Any model not listed in a switch
 * yields null. Printer builders take the media size from the caller for two series and fix it for
 * the other two. Scanner builders copy the caller's feeder support into every result. Each call
 * builds a new object with its own new color list, so changing one result does not affect results
 * from other calls.
 */
using SynoVex.Shared.Common.Device.Scanner;
using Rendatix.Common.Device;
using System.Collections.Generic;

namespace Rendatix.Common
{
    /// <summary>
    /// Print capabilities of one model. Every builder below sets all seven properties explicitly.
    /// </summary>
    public class BrPrinterSpec
    {
        public BrPrinterModelType PrinterType { get; set; }

        public BrPrinterPDL PDLType { get; set; }

        public BrMediaSize PrinterSize { get; set; }

        public bool SupportPrintDuplex { get; set; }

        /// <summary>
        /// Color modes the printer accepts. BH9Series lists only FullColor, and the other three
        /// builders add BlackAndWhite.
        /// </summary>
        public List<BrColorProcessing> SupportPrintColor { get; set; }

        /// <summary>
        /// Every builder here sets this to null, so readers must handle a missing value.
        /// </summary>
        public Rendatix.Common.DeviceControl.BrOID.OID_PrintIPrintInfo.BRJPCInfo BRJPCSpec { get; set; }

        /// <summary>
        /// Every builder here sets this to false.
        /// </summary>
        public bool SupportRendatixGeneric { get; set; }

        /// <summary>
        /// Six 9-series types share BH9Series, and the two mini 11 types share BHmini11Series. M11
        /// and L11 share BHML11Series, and S13 has its own builder. Any other type returns null, so
        /// callers must check the result. mediaSize is read only by BH9Series and BHML11Series. For
        /// example, BHS13 called with ISO_A4 still gets ISO_A3.
        /// </summary>
        public static BrPrinterSpec PrinterSpec(BrDeviceModelType type, BrMediaSize mediaSize)
        {
            switch (type)
            {
                case BrDeviceModelType.BHmini9:
                case BrDeviceModelType.BHM9:
                case BrDeviceModelType.BHL9:
                case BrDeviceModelType.BHmini9e:
                case BrDeviceModelType.BHmini9e2:
                case BrDeviceModelType.BH9e3:
                    return BH9Series(mediaSize);
                case BrDeviceModelType.BHmini11:
                case BrDeviceModelType.BHmini11dash:
                    return BHmini11Series();
                case BrDeviceModelType.BHM11:
                case BrDeviceModelType.BHL11:
                    return BHML11Series(mediaSize);
                case BrDeviceModelType.BHS13:
                    return BHS13Series();
                default:
                    return null;

            }
        }

        /// <summary>
        /// Produces a full-color, single-sided spec using the caller's media size unchanged.
        /// </summary>
        private static BrPrinterSpec BH9Series(BrMediaSize mediaSize)
        {
            return new BrPrinterSpec()
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                PDLType = BrPrinterPDL.Jpeg_BH9,
                PrinterSize = mediaSize,
                SupportPrintColor = new List<BrColorProcessing>() { BrColorProcessing.FullColor },
                SupportPrintDuplex = false,
                BRJPCSpec = null,
                SupportRendatixGeneric = false,
            };
        }
        /// <summary>
        /// Matches BH9Series except for the Jpeg_BH11 PDL and the added BlackAndWhite mode.
        /// </summary>
        private static BrPrinterSpec BHML11Series(BrMediaSize mediaSize)
        {
            return new BrPrinterSpec()
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                PDLType = BrPrinterPDL.Jpeg_BH11,
                PrinterSize = mediaSize,
                SupportPrintColor = new List<BrColorProcessing>() { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                SupportPrintDuplex = false,
                BRJPCSpec = null,
                SupportRendatixGeneric = false,
            };
        }
        /// <summary>
        /// Takes no size argument. The printer size is always ISO_A4, whatever the caller passed to
        /// PrinterSpec.
        /// </summary>
        private static BrPrinterSpec BHmini11Series()
        {
            return new BrPrinterSpec()
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                PDLType = BrPrinterPDL.Jpeg_BHmini11,
                PrinterSize = BrMediaSize.ISO_A4,
                SupportPrintColor = new List<BrColorProcessing>() { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                SupportPrintDuplex = false,
                BRJPCSpec = null,
                SupportRendatixGeneric = false,

            };
        }
        /// <summary>
        /// The only printer builder that reports duplex support. Its size is fixed at ISO_A3.
        /// </summary>
        private static BrPrinterSpec BHS13Series()
        {
            return new BrPrinterSpec()
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                PDLType = BrPrinterPDL.Jpeg_BHS13,
                PrinterSize = BrMediaSize.ISO_A3,
                SupportPrintColor = new List<BrColorProcessing>() { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                SupportPrintDuplex = true,
                BRJPCSpec = null,
                SupportRendatixGeneric = false,
            };
        }
    }

    /// <summary>
    /// Scan capabilities of one model. ScannerSpec's builders set every member.
    /// </summary>
    public class BrScanenrSpec
    {
        /// <summary>
        /// These two are public fields, unlike the properties below. The builders set them through
        /// object initializers like the rest.
        /// </summary>
        public BrScannerModelType ScannerModelType;
        public BrScanDocumentSizeSupport ScanDocumentSizeSupport;
        public BrScanDuplexSupport ScanDuplexSupport { get; set; }

        public List<BrColorProcessing> SupportScanColor { get; set; }

        public BrADFSupport ADFSupport { get; set; }

        public BrHorizontalAlignment ScanHorizontalAlignment { get; set; }

        /// <summary>
        /// Off in every builder except BHS13Series.
        /// </summary>
        public BrAutoDocumentSizeScanSupport AutoDocumentSizeScamSupport { get; set; }

        /// <summary>
        /// Returns null for any model type not listed. The feeder support passed in is copied into
        /// the result unchanged; the document size only for the 9 and M/L 11 series, the duplex
        /// support only for the M/L 11 series.
        /// </summary>
        public static BrScanenrSpec ScannerSpec(BrDeviceModelType type, BrScanDocumentSizeSupport scanDocumentSizeSupport, BrADFSupport aDFSupport, BrScanDuplexSupport scanDuplexSupport = BrScanDuplexSupport.Off)
        {
            // scanDuplexSupport defaults to Off, and only the M11/L11 branch reads it. For
            // example, BHM9 called with duplex On still yields ScanDuplexSupport Off.
            switch (type)
            {
                case BrDeviceModelType.BHmini9:
                case BrDeviceModelType.BHM9:
                case BrDeviceModelType.BHL9:
                case BrDeviceModelType.BHmini9e:
                case BrDeviceModelType.BHmini9e2:
                case BrDeviceModelType.BH9e3:
                    return BH9Series(scanDocumentSizeSupport, aDFSupport);
                case BrDeviceModelType.BHmini11:
                case BrDeviceModelType.BHmini11dash:
                    return BHmini11Series(aDFSupport);
                case BrDeviceModelType.BHM11:
                case BrDeviceModelType.BHL11:
                    return BHML11Series(scanDocumentSizeSupport, aDFSupport, scanDuplexSupport);
                case BrDeviceModelType.BHS13:
                    return BHS13Series(aDFSupport);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Passes through the caller's document size and feeder support, and forces duplex Off.
        /// </summary>
        private static BrScanenrSpec BH9Series(BrScanDocumentSizeSupport scanDocumentSizeSupport, BrADFSupport aDFSupport)
        {
            return new BrScanenrSpec()
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDocumentSizeSupport = scanDocumentSizeSupport,
                ScanDuplexSupport = BrScanDuplexSupport.Off,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.Off,
            };
        }
        /// <summary>
        /// The only scanner builder that passes through all three caller values: document size,
        /// feeder support and duplex support.
        /// </summary>
        private static BrScanenrSpec BHML11Series(BrScanDocumentSizeSupport scanDocumentSizeSupport, BrADFSupport aDFSupport, BrScanDuplexSupport scanDuplexSupport)
        {
            return new BrScanenrSpec()
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDocumentSizeSupport = scanDocumentSizeSupport,
                ScanDuplexSupport = scanDuplexSupport,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.Off,
            };
        }
        /// <summary>
        /// Ignores any document size the caller gave and always reports A4, with duplex Off.
        /// </summary>
        private static BrScanenrSpec BHmini11Series(BrADFSupport aDFSupport)
        {
            return new BrScanenrSpec()
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDocumentSizeSupport = BrScanDocumentSizeSupport.A4,
                ScanDuplexSupport = BrScanDuplexSupport.Off,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.Off,
            };
        }
        /// <summary>
        /// Also fixed at A4 with duplex Off. It is the only scanner builder that turns automatic
        /// document size detection On.
        /// </summary>
        private static BrScanenrSpec BHS13Series(BrADFSupport aDFSupport)
        {
            return new BrScanenrSpec()
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDocumentSizeSupport = BrScanDocumentSizeSupport.A4,
                ScanDuplexSupport = BrScanDuplexSupport.Off,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.On,
            };
        }
    }
}
