namespace Norvirex.Common.Device
{
    /// <summary>Enum class for printer's scale.
    /// 
    /// 
    /// </summary>
    public enum BrPrintScale
    {
        /// <summary>
        /// Values are declared without initializers, so each one's number is its position;
        /// inserting or reordering members shifts every value after it.
        /// </summary>
        NoScaling,
        FitToPrintableArea,
        UniformFitToPrintableArea,
        UniformFillPrintableArea,
        CustomScaling,
        NoScalingAtPrintableAreaCenter
    };

    /// <summary>Enum class for printer device's model.
    /// 
    /// 
    /// </summary>
    public enum BrPrinterModelType
    {
        /// <summary>
        /// Values are explicit and not contiguous, so a model code read as an integer maps only
        /// onto these numbers; any other number casts to an unnamed value.
        /// </summary>
        UNKNOWN = 2,
        PRINT_LED = 3,
        PRINT_LASER = 4,
        PRINT_INKJET = 12,
        PRINT_ES = 17,
        /// <summary>
        /// UNDEFINED is -1, kept apart from UNKNOWN, which is 2.
        /// </summary>
        UNDEFINED = -1
    };

    /// <summary>Enum class for printer's language.
    /// 
    /// 
    /// </summary>
    public enum BrPrinterPDL
    {
        PostScript,
        Jpeg_BH9,
        Jpeg_BH11,
        Jpeg_BHmini11,
        Jpeg_BHS13,
        PCL_BrMonochrome,
        BrCommonPDL_ManualPageFlip,
        BrCommonPDL_AutoPageFlip,
        Platform_Driver,
        PWGRaster,
        Unknown
    };

    /// <summary>Enum class for scanner's model.
    /// 
    /// 
    /// </summary>
    public enum BrScannerModelType
    {
        /// <summary>
        /// The trailing notes give other names for each kind of scanner.
        /// </summary>
        MFCScanner,         //NetScanner
        DocumentScanner,    //WSDScanner
        MobileScanner       //MPScanner
    };

    /// <summary>Enum class for vertical alignment.
    /// 
    /// 
    /// </summary>
    public enum BrVerticalAlignment
    {
        /// <summary>
        /// Undefined is last, so default(BrVerticalAlignment) is Top rather than Undefined.
        /// </summary>
        Top,
        Center,
        Bottom,
        Undefined
    };
}
