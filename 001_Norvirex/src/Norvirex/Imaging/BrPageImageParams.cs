/*
 * Collects the settings used to render one page image. An instance is built in one of three ways:
 * from fixed defaults, from print parameters plus a device spec, or as a copy of another instance.
 * The parameter constructor picks the image offset from the margin mode, the printer type and
 * whether the paper is Label, using the same inch values as BrPaper's margins. Only the copy
 * constructor sets Margin; the other two leave it null. The extension methods turn the inch offset
 * into pixels by multiplying it by the resolution.
 */
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;

namespace Norvirex.Imaging
{
    static class Extentions
    {
        /// <summary>
        /// Gives the offset in pixels as inches times dots per inch. For example, 0.1 in at 300 dpi
        /// gives 30, and a borderless laser offset of -0.15 in gives -45. The result is 0 if either
        /// part is null.
        /// </summary>
        internal static float GetOffsetWidth(this BrPageImageParams param)
        {
            if (param.Offset == null || param.DPI == null)
            {
                return 0F;
            }
            return param.Offset.X * param.DPI.Width;
        }
        /// <summary>
        /// Uses the vertical resolution, so non-square DPI such as 300 x 600 scales Y separately
        /// from X.
        /// </summary>
        internal static float GetOffsetHeight(this BrPageImageParams param)
        {
            if (param.Offset == null || param.DPI == null)
            {
                return 0F;
            }
            return param.Offset.Y * param.DPI.Height;
        }
    }
    public class BrPageImageParams
    {
        public BrColorProcessing ColorProcessing { get; set; }
        public BrInchSize MediaSize { get; set; }
        public BrInchPoint Offset { get; set; }
        public BrPaperMargin Margin { get; set; }
        public BrResolution DPI { get; set; }
        public BrPrintOrientation Orientation { get; set; }
        public BrPrintScale ScalingType { get; set; }
        public BrPrintCustomScaling CustomScaling { get; set; }
        public BrPrintLayout Layout { get; set; }
        public BrPrintLayoutDirection LayoutDirection { get; set; }

        /// <summary>
        /// The defaults are Letter paper, a 0.1 in offset on both axes, 300 x 300 dpi, no scaling
        /// and one page per sheet.
        /// </summary>
        public BrPageImageParams()
        {
            ColorProcessing = BrColorProcessing.FullColor;
            MediaSize = BrInchSize.GetInchSize(BrMediaSize.NA_Letter);
            Offset = new BrInchPoint(0.1f, 0.1f);
            DPI = new BrResolution(300, 300);
            Orientation = BrPrintOrientation.AutoRotation;
            ScalingType = BrPrintScale.NoScaling;
            CustomScaling = null;
            Layout = BrPrintLayout.L_1in1;
            LayoutDirection = BrPrintLayoutDirection.RightThenBottom;
        }
        public BrPageImageParams(BrPrintParameters printParams, BrDeviceSpec deviceSpec)
        {
            // Runs first and throws KeyNotFoundException for sizes missing from
            // BrPaper.PaperSizes, before any other property is set.
            MediaSize = BrInchSize.GetInchSize(printParams.paperSize);
            // NoMargin places the image at the paper corner. The other modes reuse BrPaper's
            // per-side margins, with the borderless ones negative so drawing starts outside the
            // sheet edge.
            switch (printParams.margin)
            {
                case BrPrintMargin.NoMargin:
                    Offset = new BrInchPoint(0.0f, 0.0f);
                    break;
                case BrPrintMargin.Borderless:
                    if (deviceSpec.PrinterSpec.PrinterType == BrPrinterModelType.PRINT_INKJET)
                    {
                        // Label paper gets no offset on inkjet in both Borderless and Normal
                        // modes. Laser printers never test for Label.
                        if (printParams.paperSize == BrMediaSize.Label)
                        {
                            Offset = new BrInchPoint(0.0f, 0.0f);
                        }
                        else
                        {
                            Offset = new BrInchPoint(-0.1f, -0.1f);
                        }
                    }
                    else
                    {
                        Offset = new BrInchPoint(-0.15f, -0.15f);
                    }
                    break;
                case BrPrintMargin.Normal:
                // Any margin value not listed above falls here and gets the normal offsets.
                default:
                    if (deviceSpec.PrinterSpec.PrinterType == BrPrinterModelType.PRINT_INKJET)
                    {
                        if (printParams.paperSize == BrMediaSize.Label)
                        {
                            Offset = new BrInchPoint(0.0f, 0.0f);
                        }
                        else
                        {
                            Offset = new BrInchPoint(0.11811f, 0.11811f);
                        }
                    }
                    else
                    {
                        Offset = new BrInchPoint(0.16811f, 0.16811f);
                    }
                    break;
            }
            ColorProcessing = printParams.color;
            DPI = printParams.resolution;
            Orientation = printParams.orientation;
            ScalingType = printParams.scale;
            CustomScaling = printParams.customScaling;
            Layout = printParams.layout;
            LayoutDirection = printParams.layoutDirection;
        }

        /// <summary>
        /// Each non-null reference member is rebuilt through its own copy constructor, and null
        /// members stay null. Changing the copy's MediaSize or Offset values therefore leaves the
        /// source unchanged.
        /// </summary>
        public BrPageImageParams(BrPageImageParams src)
        {
            ColorProcessing = src.ColorProcessing;
            MediaSize = (src.MediaSize == null) ? null : new BrInchSize(src.MediaSize);
            Offset = (src.Offset == null) ? null : new BrInchPoint(src.Offset);
            DPI = (src.DPI == null) ? null : new BrResolution(src.DPI);
            Orientation = src.Orientation;
            ScalingType = src.ScalingType;
            CustomScaling = (src.CustomScaling == null) ? null : new BrPrintCustomScaling(src.CustomScaling);
            Layout = src.Layout;
            LayoutDirection = src.LayoutDirection;
            Margin = (src.Margin == null) ? null : new BrPaperMargin(src.Margin);
        }

    }
}
