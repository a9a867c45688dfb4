/*
 * Holds the settings for one print job as public fields, with defaults from the parameterless
 * constructor and a copying constructor. BrPrintParametersConstraint returns an adjusted copy of a
 * parameter set. Its base version changes nothing, and because ApplyConstraint is virtual, a
 * subclass can override it to change values.
 */
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
    public class BrPrintParameters
    {
        public BrMediaSize paperSize;
        public BrPrintMediaType mediaType;
        public BrDuplex duplex;
        public BrColorProcessing color;
        public BrPrintOrientation orientation;
        public BrPrintScale scale;
        public BrPrintOutputQuality quality;
        public BrResolution resolution;
        public BrPrintMargin margin;
        public BrContentType printContent;
        public int copyCount;
        public BrPrintCollate collate;
        public BrPrintColorMatching colorMatching;
        public BrPrintCustomScaling customScaling;
        public BrPrintLayout layout;
        public BrPrintLayoutDirection layoutDirection;
        public BrPrintParametersConstraint constraint;
        public BrPrintOrientation pageOrientation;
        public BrPaperFeedingTray inputTray;
        public BrPaperEjectionTray outputTray;
        public bool useStandardTrayWhenFull;
        public bool labelSlowDryingPrint;
        public BrPrinterPDL encoding;

        public BrPrintParameters()
        {
            paperSize = BrMediaSize.ISO_A4;
            mediaType = BrPrintMediaType.Plain;
            duplex = BrDuplex.Simplex;
            color = BrColorProcessing.FullColor;
            orientation = BrPrintOrientation.AutoRotation;
            scale = BrPrintScale.NoScaling;
            quality = BrPrintOutputQuality.Document;
            // Resolution defaults to 300 by 300, and constraint starts null.
            resolution = new BrResolution(300, 300);
            margin = BrPrintMargin.Normal;
            printContent = BrContentType.JPEG;
            copyCount = 1;
            collate = BrPrintCollate.OFF;
            colorMatching = BrPrintColorMatching.ContentOriginal;
            customScaling = new BrPrintCustomScaling();
            layout = BrPrintLayout.L_1in1;
            layoutDirection = BrPrintLayoutDirection.RightThenBottom;
            constraint = null;
            pageOrientation = BrPrintOrientation.AutoRotation;
            inputTray = BrPaperFeedingTray.AutoTray;
            outputTray = BrPaperEjectionTray.Auto;
            useStandardTrayWhenFull = false;
            labelSlowDryingPrint = false;
            encoding = BrPrinterPDL.BrCommonPDL_AutoPageFlip;
        }

        /// <summary>
        /// Resolution and customScaling are rebuilt as new objects, so changing them in the copy
        /// leaves the source alone, and a null one stays null. The constraint is shared by
        /// reference, and enum and number fields are copied by value. param itself must not be
        /// null.
        /// </summary>
        public BrPrintParameters(BrPrintParameters param)
        {
            paperSize = param.paperSize;
            mediaType = param.mediaType;
            duplex = param.duplex;
            color = param.color;
            orientation = param.orientation;
            scale = param.scale;
            quality = param.quality;
            resolution = (param.resolution != null) ? new BrResolution(param.resolution.Width, param.resolution.Height) : null;
            margin = param.margin;
            printContent = param.printContent;
            copyCount = param.copyCount;
            collate = param.collate;
            colorMatching = param.colorMatching;
            customScaling = (param.customScaling != null) ? new BrPrintCustomScaling(param.customScaling.ScaleX, param.customScaling.ScaleY, param.customScaling.HAlignment, param.customScaling.VAlignment) : null;
            layout = param.layout;
            layoutDirection = param.layoutDirection;
            constraint = param.constraint;
            pageOrientation = param.pageOrientation;
            inputTray = param.inputTray;
            outputTray = param.outputTray;
            useStandardTrayWhenFull = param.useStandardTrayWhenFull;
            labelSlowDryingPrint = param.labelSlowDryingPrint;
            encoding = param.encoding;
        }

        public class BrPrintParametersConstraint
        {
            /// <summary>
            /// Returns a fresh copy, so the caller may change the result without touching the
            /// parameters it passed in.
            /// </summary>
            public virtual BrPrintParameters ApplyConstraint(BrPrintParameters param)
            {
                return new BrPrintParameters(param);
            }
        }
    }
}
