/*
 * Builds ready-made scanner capability descriptions that can be serialized as data contracts. Each
 * internal static factory creates a new BrScannerSpec with an object initializer, fills in duplex,
 * colour, feeder, alignment, auto-size, flatbed area and optical resolution, and returns it. The
 * feeder area pair is set only when the feeder flag is true, so callers must expect MinADFArea and
 * MaxADFArea to be null otherwise. Every area, resolution and colour list is a fresh instance per
 * call, so specs never share mutable parts and no call order matters.
 */
using Norvirex.Common.Device;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Norvirex.Common
{
    [DataContract]
    public class BrScannerSpec
    {
        #region Constructors and Implements for factory pattern
        /// <summary>
        /// Fixed A4-class preset where only the feeder flag varies; duplex is always false and auto
        /// document sizing is Off.
        /// </summary>
        internal static BrScannerSpec BHmini9SeriesScannerSpec(bool aDFSupport)
        {
            BrScannerSpec result = new BrScannerSpec
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDuplexSupport = false,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.Off,
                MaxFBArea = BrScanableArea.A4FBArea(),
                OpticalResolution = new BrOpticalResolution { Xdpi = 1200, Ydpi = 2400 }
            };
            // Feeder areas are filled only here; with aDFSupport false both stay null rather than
            // holding an empty area.
            if (result.ADFSupport == true)
            {
                result.MinADFArea = BrScanableArea.MinADFArea();
                result.MaxADFArea = BrScanableArea.A4ADFArea();
            }
            return result;
        }

        /// <summary>
        /// Any scanableSize other than BrScanableSize.A3 takes the A4 branch, so an unrecognised
        /// size falls back to A4 limits and the 1200x2400 resolution.
        /// </summary>
        internal static BrScannerSpec BHML9SeriesScannerSpec(BrScanableSize scanableSize, bool aDFSupport)
        {
            BrScannerSpec result = new BrScannerSpec
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDuplexSupport = false,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.Off
            };

            // Example: (A3, false) gives MaxFBArea 2970x4318, resolution 2400x2400, both feeder
            // areas null, duplex false, and the large-document duplex flag true.
            if (scanableSize == BrScanableSize.A3)
            {
                result.MaxFBArea = BrScanableArea.A3FBArea();
                result.OpticalResolution = new BrOpticalResolution { Xdpi = 2400, Ydpi = 2400 };
                if (result.ADFSupport == true)
                {
                    result.MinADFArea = BrScanableArea.MinADFArea();
                    result.MaxADFArea = BrScanableArea.A3ADFArea();
                };
            }
            else
            {
                result.MaxFBArea = BrScanableArea.A4FBArea();
                result.OpticalResolution = new BrOpticalResolution { Xdpi = 1200, Ydpi = 2400 };
                if (result.ADFSupport == true)
                {
                    result.MinADFArea = BrScanableArea.MinADFArea();
                    result.MaxADFArea = BrScanableArea.A4ADFArea();
                };
            }

            // Set after both branches, so this flag is true for A3 and A4 alike, even though
            // ScanDuplexSupport is always false in this preset.
            result.IsDuplexLimitedForLargeDocument = true;

            return result;
        }

        /// <summary>
        /// Same branching as BHML9SeriesScannerSpec, except that duplex support comes from the
        /// caller instead of being fixed to false.
        /// </summary>
        internal static BrScannerSpec BHML11SeriesScannerSpec(BrScanableSize scanableSize, bool aDFSupport, bool scanDuplexSupport)
        {
            BrScannerSpec result = new BrScannerSpec
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDuplexSupport = scanDuplexSupport,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.Off
            };

            // The A3 branch raises both the flatbed area and the X resolution; the feeder minimum
            // is the same MinADFArea in both branches.
            if (scanableSize == BrScanableSize.A3)
            {
                result.MaxFBArea = BrScanableArea.A3FBArea();
                result.OpticalResolution = new BrOpticalResolution { Xdpi = 2400, Ydpi = 2400 };
                if (result.ADFSupport == true)
                {
                    result.MinADFArea = BrScanableArea.MinADFArea();
                    result.MaxADFArea = BrScanableArea.A3ADFArea();
                };
            }
            else
            {
                result.MaxFBArea = BrScanableArea.A4FBArea();
                result.OpticalResolution = new BrOpticalResolution { Xdpi = 1200, Ydpi = 2400 };
                if (result.ADFSupport == true)
                {
                    result.MinADFArea = BrScanableArea.MinADFArea();
                    result.MaxADFArea = BrScanableArea.A4ADFArea();
                };
            }

            // Set whatever scanDuplexSupport was passed, so callers reading it should also check
            // ScanDuplexSupport.
            result.IsDuplexLimitedForLargeDocument = true;

            return result;
        }

        /// <summary>
        /// Its values match BHmini9SeriesScannerSpec field for field; the two are kept as separate
        /// factories.
        /// </summary>
        internal static BrScannerSpec BHmini11SeriesScannerSpec(bool aDFSupport)
        {
            BrScannerSpec result = new BrScannerSpec
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDuplexSupport = false,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.Off,
                MaxFBArea = BrScanableArea.A4FBArea(),
                OpticalResolution = new BrOpticalResolution { Xdpi = 1200, Ydpi = 2400 }
            };
            if (result.ADFSupport == true)
            {
                result.MinADFArea = BrScanableArea.MinADFArea();
                result.MaxADFArea = BrScanableArea.A4ADFArea();
            }
            return result;
        }

        /// <summary>
        /// Differs from the mini presets in two ways: auto document sizing is On and the resolution
        /// is 2400x1200, with X and Y swapped compared with the others.
        /// </summary>
        internal static BrScannerSpec BHS13SeriesScannerSpec(bool aDFSupport)
        {
            BrScannerSpec result = new BrScannerSpec
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDuplexSupport = false,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = aDFSupport,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.On,
                MaxFBArea = BrScanableArea.A4FBArea(),
                OpticalResolution = new BrOpticalResolution { Xdpi = 2400, Ydpi = 1200 }
            };
            if (result.ADFSupport == true)
            {
                result.MinADFArea = BrScanableArea.MinADFArea();
                result.MaxADFArea = BrScanableArea.A4ADFArea();
            }
            return result;
        }

        /// <summary>
        /// Takes no parameters: the feeder and duplex are both on and all three areas are set, so
        /// none of them is null.
        /// </summary>
        internal static BrScannerSpec LaserFBScannerSpec()
        {
            return new BrScannerSpec
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDuplexSupport = true,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = true,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.On,
                OpticalResolution = new BrOpticalResolution { Xdpi = 1200, Ydpi = 2400 },
                MaxFBArea = BrScanableArea.A4FBArea(),
                MinADFArea = BrScanableArea.MinADFArea(),
                MaxADFArea = BrScanableArea.A4ADFArea()
            };
        }

        /// <summary>
        /// The only factory that takes the model type from the caller; all other capabilities match
        /// LaserFBScannerSpec, with the feeder and duplex on and every area set.
        /// </summary>
        internal static BrScannerSpec VirtualScannerSpec(BrScannerModelType modelType)
        {
            return new BrScannerSpec
            {
                ScannerModelType = modelType,
                ScanDuplexSupport = true,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = true,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                MaxFBArea = BrScanableArea.A4FBArea(),
                OpticalResolution = new BrOpticalResolution { Xdpi = 1200, Ydpi = 2400 },
                MinADFArea = BrScanableArea.MinADFArea(),
                MaxADFArea = BrScanableArea.A4ADFArea(),
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.On
            };
        }
        #endregion
        #region Properties
        /// <summary>
        /// Plain width/height pair; each static helper returns a new instance, so changing a
        /// returned area does not change later results.
        /// </summary>
        [DataContract]
        public class BrScanableArea
        {
            [DataMember]
            public int Width { get; set; }
            [DataMember]
            public int Height { get; set; }
            /// <summary>
            /// The A3 flatbed and A3 feeder presets hold identical values, 2970x4318.
            /// </summary>
            public static BrScanableArea A3FBArea() { return new BrScanableArea { Width = 2970, Height = 4318 }; }
            public static BrScanableArea A4FBArea() { return new BrScanableArea { Width = 2159, Height = 2970 }; }
            public static BrScanableArea MinADFArea() { return new BrScanableArea { Width = 1480, Height = 1480 }; }
            /// <summary>
            /// Same width as A4FBArea but taller, 3556 against 2970, so a feeder scan can be longer
            /// than the A4 flatbed limit.
            /// </summary>
            public static BrScanableArea A4ADFArea() { return new BrScanableArea { Width = 2159, Height = 3556 }; }
            public static BrScanableArea A3ADFArea() { return new BrScanableArea { Width = 2970, Height = 4318 };}
        }
        /// <summary>
        /// Resolution in dpi per axis; the presets use 1200 or 2400, and the X and Y values need
        /// not be equal.
        /// </summary>
        [DataContract]
        public class BrOpticalResolution
        {
            [DataMember]
            public int Xdpi { get; set; }
            [DataMember]
            public int Ydpi { get; set; }
        }
        #endregion
        /// <summary>
        /// A public field rather than a property, like the area and resolution members;
        /// DataContract serialization includes fields marked DataMember.
        /// </summary>
        [DataMember]
        public BrScannerModelType ScannerModelType;
        [DataMember]
        public bool ScanDuplexSupport { get; set; }
        /// <summary>
        /// Every factory fills this with the same three modes, black and white, grayscale and full
        /// colour, each time in a new list.
        /// </summary>
        [DataMember]
        public List<BrColorProcessing> SupportScanColor { get; set; }
        [DataMember]
        public bool ADFSupport { get; set; }
        [DataMember]
        public BrHorizontalAlignment ScanHorizontalAlignment { get; set; }
        [DataMember]
        public BrScanableArea MaxFBArea;
        /// <summary>
        /// Null unless the feeder is supported, because the factories assign the feeder areas only
        /// when ADFSupport is true.
        /// </summary>
        [DataMember]
        public BrScanableArea MinADFArea;
        [DataMember]
        public BrScanableArea MaxADFArea;
        [DataMember]
        public BrOpticalResolution OpticalResolution;
        /// <summary>
        /// BHmini9, BHmini11, BHML9 and BHML11 set this Off; BHS13, LaserFB and the virtual spec
        /// set it On.
        /// </summary>
        [DataMember]
        public BrAutoDocumentSizeScanSupport AutoDocumentSizeScamSupport { get; set; }
        /// <summary>
        /// Only the BHML9 and BHML11 factories set this; every other preset leaves it at the
        /// default false.
        /// </summary>
        [DataMember]
        public bool IsDuplexLimitedForLargeDocument { get; set; }
    }
}
