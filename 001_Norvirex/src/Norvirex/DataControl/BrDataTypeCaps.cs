using Norvirex.Common.Device;

namespace Norvirex.DataControl
{
    /// <summary>Enum class for authentication method.
    /// 
    /// 
    /// </summary>
    public enum BrAuthMethod
    {
        /// <summary>
        /// UNKNOWN is 0, so the explicit values below start at 1.
        /// </summary>
        UNKNOWN,
        Auto = 1,
        Kerberos = 2,
        NTLMv2 = 3
    };

    /// <summary>Enum class for constrained information.
    /// 
    /// 
    /// </summary>
    public enum BrCharacterType
    {
        UNKNOWN,
        /// <summary>
        /// The trailing notes set out which characters each type allows in phone-book name fields.
        /// </summary>
        AlphaNumeric,           /* includes A-Z, a-z, 0-9 */
        AllCharacters,          /* includes UTF-8 characters */
        HalfWidth,              /* includes characters with the half-width */
        AllCharactersNonConversion      /* includes all characters, but does not allow to do Half-Width Conversion */
    };

    /// <summary>Enum class for color mode.
    /// 
    /// 
    /// </summary>
    public enum BrColorMode
    {
        /// <summary>
        /// Here and in most enums below, UNKNOWN is the zero value, so any field or cast that was
        /// never set reads as UNKNOWN.
        /// </summary>
        UNKNOWN,
        Mono,
        Gray,
        Color,
        Auto
    };

    /// <summary>Enum class for constrained information.
    /// 
    /// 
    /// </summary>
    public enum BrConstrained
    {
        /// <summary>
        /// In this enum OTHER is 0 and UNKNOWN is 4, so default(BrConstrained) is OTHER and not
        /// UNKNOWN.
        /// </summary>
        OTHER,
        Forbidden = 1,
        SecureFunctionLock = 2,
        ActiveDirectory = 3,
        UNKNOWN = 4
    };

    /// <summary>Enum class for contrast.
    /// 
    /// 
    /// </summary>
    public enum BrContrast
    {
        /// <summary>
        /// The order runs from highest down to lowest, which is the reverse of the numeric values.
        /// Comparing these values numerically inverts the level.
        /// </summary>
        UNKNOWN,
        Highest,
        Higher,
        Normal,
        Lower,
        Lowest
    };

    /// <summary>Enum class for copy quality.
    /// 
    /// 
    /// </summary>
    public enum BrCopyQuality
    {
        /// <summary>
        /// The declaration order fixes the numeric values.
        /// </summary>
        UNKNOWN,
        Auto,       /* Automatic */
        Text,       /* Text */
        Photo,      /*Photo */
        Receipt,    /* Receipt */
        Best,   /* Best quality */
        Normal, /* Normal */
        Fast,   /* Fast */
        Graph   /* Graph */
    };

    /// <summary>Enum class for density.
    /// 
    /// 
    /// </summary>
    public enum BrDensity
    {
        /// <summary>
        /// Like BrContrast, this runs from highest to lowest, so larger values mean less density.
        /// </summary>
        UNKNOWN,
        Highest,
        Higher,
        Normal,
        Lower,
        Lowest
    };

    /// <summary>Enum class for detail information.
    /// 
    /// 
    /// </summary>
    public enum BrDetail
    {
        /// <summary>undefined error/non-error detail information</summary>
        UNKNOWN,
        /// <summary>
        /// Each value gives the reason a submitted field was rejected or changed.
        /// </summary>
        WrongData,
        IgnoredData,
        ContentsNeed,
        OutOfRange,
        TooMuch,
        Conflict,
        NoSupport
    };

    /// <summary>Enum class for paper size to transmit for a fax transmission.
    /// 
    /// 
    /// </summary>
    public enum BrDocSize
    {
        /// <summary>
        /// BrDocSize, BrPageMediaSize and ZenviNia list the same sizes in different orders, so
        /// converting between them must go by name and not by a numeric cast.
        /// </summary>
        UNKNOWN,
        A3,     /* A3 Size */
        A4,     /* A4 Size */
        A5,     /* A5 Size */
        A6,     /* A6 Size */
        B4,     /* B4 Size */
        B5,     /* B5 Size */
        B6,     /* B6 Size */
        Legal,  /* Legal Size */
        Letter, /* Letter Size */
        Hagaki, /* Postcard Size */
        BusinessCard,       /* Business Card Size */
        Executive,  /* Executive Size */
        Times4x6,   /* Times Size(4x6) */
        PhotoL,
        Photo2L,
        Ledger  /* Ledger Size */
    };

    /// <summary>Enum class for document collate.
    /// 
    /// 
    /// </summary>
    public enum BrDocumentCollate
    {
        UNKNOWN,
        /// <summary>
        /// Collated makes complete sets in page order; Uncollated repeats each page before moving
        /// to the next one.
        /// </summary>
        Collated,
        Uncollated
    };

    /// <summary>Enum class for document duplex types.
    /// 
    /// 
    /// </summary>
    public enum BrDocumentDuplex
    {
        UNKNOWN,
        /// <summary>
        /// LongEdge and ShortEdge give the edge the pages are bound along.
        /// </summary>
        OneSided,               /* Simplex (Simplex printing)*/
        TwoSidedLongEdge,       /* Duplex(long edge) */
        TwoSidedShortEdge       /* Duplex(short edge)*/
    };

    /// <summary>Enum class for document input bin.
    /// 
    /// 
    /// </summary>
    public enum BrDocumentInputBin
    {
        UNKNOWN,
        /// <summary>
        /// Tray values are in numeric order, so Tray1 + n - 1 gives tray n for n from 1 to 8, while
        /// they stay contiguous.
        /// </summary>
        Auto,   /* Auto */
        Manual, /* Manual */
        Tray1,  /* Tray1 */
        Tray2,  /* Tray2 */
        Tray3,  /* Tray3 */
        Tray4,  /* Tray4 */
        Tray5,  /* Tray5 */
        Tray6,  /* Tray6 */
        Tray7,  /* Tray7 */
        Tray8  /* Tray8 */
    };

    /// <summary>Enum class for document loader.
    /// 
    /// 
    /// </summary>
    public enum BrDocumentLoader
    {
        UNKNOWN,
        /// <summary>
        /// BrScanTray names the same choices but in the order Auto, FB, ADF, so the numbers do not
        /// line up between the two enums.
        /// </summary>
        Auto,   /* Auto */
        ADF,    /* ADF(Auto Document Feeder) */
        FB      /* FB(Flat Bed) */
    };

    /// <summary>Enum class for 2-Page image file creation.
    /// 
    /// 
    /// </summary>
    public enum BrDocumentNup
    {
        UNKNOWN,
        /// <summary>
        /// The Nup values share their names with BrLayout, but they are not numerically equal to
        /// it: BrLayout.Nup2in1 is 2 there as well, yet the later ID and poster entries exist only
        /// in BrLayout.
        /// </summary>
        Normal,
        Nup2in1,
        Nup4in1,
        Nup9in1,
        Nup16in1,
        Nup25in1
    };

    public enum BrEnlargeReduceType
    {
        /// <summary>
        /// Ratio is the zero value and so is the default.
        /// </summary>
        Ratio,          // enlargement by RATIO
        FitToPage,      // enlargement by FIT_TO_PAGE ratio
        PaperSizeScale  // enlargement by PAPER_SIZE_SCALE ratio
    };

    /// <summary>Enum class for Additional Error Information.
    /// 
    /// 
    /// </summary>
    public enum BrErrorInfo
    {
        /// <summary>
        /// Each entry follows the matching SERIOB_EXTERR code, but it is shifted by one because
        /// UNKNOWN takes 0. For example, CommError is 16, while SERIOB_EXTERR_COMMFAIL is 15.
        /// </summary>
        UNKNOWN,
        COMPLETE,
        CommandError,
        SystemError,
        AbortByUser,
        Locked,
        TrmntdBySvr,
        NotFind,
        IlleaGapAram,
        NotPremission,
        FuncintLockO,
        FuncintLockI,
        LimiteXceedO,
        LimiteXceedI,
        SystemBusy,
        AbilityError,
        CommError,
        EventTimeOut,
        SessionTimeOut,
        UITimeOut,
        SetUpError,
        OtherError
    };

    /// <summary>Enum class for Summary of Error.
    /// 
    /// 
    /// </summary>
    public enum BrErrorLv
    {
        /// <summary>
        /// Normal is the zero value, so an unset level reads as no error.
        /// </summary>
        Normal,
        Warning,
        Error
    };

    public enum BrExternalErrorCode
    {
        /// <summary>
        /// These values are the device's numeric codes, set out explicitly, and they must not be
        /// renumbered. Error is 21 and sits past the last device code.
        /// </summary>
        SERIOB_EXTERR_COMPLETE = 0,
        SERIOB_EXTERR_ILLEGALCMD = 1,
        SERIOB_EXTERR_SYSTEMERR = 2,
        SERIOB_EXTERR_ABORTBYUSER = 3,
        SERIOB_EXTERR_LOCKED = 4,
        SERIOB_EXTERR_TRMNTDBYSVR = 5,
        SERIOB_EXTERR_NOTFIND = 6,
        SERIOB_EXTERR_ILLEAGAPARAM = 7,
        SERIOB_EXTERR_NOTPERMISSION = 8,
        SERIOB_EXTERR_FUNCEXTLOCK = 9,
        SERIOB_EXTERR_FUNCINTLOCK = 10,
        SERIOB_EXTERR_LIMEXTEXCEED = 11,
        SERIOB_EXTERR_LIMINTEXCEED = 12,
        SERIOB_EXTERR_SYSTEMBUSY = 13,
        SERIOB_EXTERR_INABILITY = 14,
        SERIOB_EXTERR_COMMFAIL = 15,
        SERIOB_EXTERR_EVENTTOUT = 16,
        SERIOB_EXTERR_SEESIONTOUT = 17,
        SERIOB_EXTERR_UITOUT = 18,
        SERIOB_EXTERR_SETUPERR = 19,
        SERIOB_EXTERR_OTHER = 20,
        Error = 21
    };

    /// <summary>FaxIsRead selection item class
    /// 
    /// 
    /// </summary>
    public enum BrFaxIsRead
    {
        /// <summary>
        /// UNKNOWN is 0 explicitly, so Read is 1 and Unread is 2.
        /// </summary>
        UNKNOWN = 0,             //!< undefined
        Read,                    //!< It has read.
        Unread                   //!< Unread
    };

    /// <summary>Enum class for memory receive mode.
    /// 
    /// 
    /// </summary>
    public enum BrFaxMemoryReceiveMode
    {
        UNKNOWN,
        /// <summary>
        /// The Cache variants behave like Storage and StoragePrint, but the stored faxes are
        /// password protected.
        /// </summary>
        Storage,            /* Saved only */
        StoragePrint,       /* Print after saved */
        Print,              /* Print only */
        Cache,              /* Saved only ( passwordprotect ) */
        CachePrint          /* Print after save( passwordprotect ) */
    };

    /// <summary>Enum class for feed tray.
    /// 
    /// 
    /// </summary>
    public enum BrFeedTray
    {
        /// <summary>
        /// Lists the same trays as BrDocumentInputBin, with matching values.
        /// </summary>
        UNKNOWN,
        Auto,   /* auto */
        Manual, /* manual */
        Tray1,  /* tray1 */
        Tray2,  /* tray2 */
        Tray3,  /* tray3 */
        Tray4,  /* tray4 */
        Tray5,  /* tray5 */
        Tray6,  /* tray6 */
        Tray7,  /* tray7 */
        Tray8, /* tray8 */
    };

    public enum BrField
    {
        /// <summary>
        /// Names the vCard fields that a phone-book validation message may refer to.
        /// </summary>
        UNKNOWN,
        VcardList,
        Name,
        SortString,
        Tel,
        Email,
        Id,
        Index,
        Model,
        PhoneBookType,
        GroupLinkAddress,
        GroupMembers
    };

    /// <summary>Enum class for Book's file type.
    /// 
    /// 
    /// </summary>
    public enum BrFileType
    {
        UNKNOWN,
        /// <summary>
        /// BrPhoenixFileType has these same formats but is shifted by one because of its Undefined
        /// entry, so TIFF is 1 here and 2 there.
        /// </summary>
        TIFF,   /* TIFF format file */
        JPEG,   /* JPEG format file */
        PDF,    /* PDF format file */
        XPS     /* XPS format file */
    };

    /// <summary>Enum class for document transfer protocol.
    /// 
    /// 
    /// </summary>
    public enum BrImageFileTransferProtocol
    {
        UNKNOWN,
        /// <summary>
        /// Cifs covers both SMB and WebDAV over https.
        /// </summary>
        Smtp,   /* E-mail (SMTP) */
        Cifs,   /* SMB (CIFS) / WebDAV (https) */
        Ftp     /* FTP */
    };

    /// <summary>Enum class for job status.
    /// 
    /// 
    /// </summary>
    public enum BrJobStatus
    {
        /// <summary>
        /// UNKNOWN is -1 and Processing is 1, so 0 has no name here; a default value of this enum
        /// matches no member.
        /// </summary>
        UNKNOWN = -1,
        Processing = 1, /* processing */
        Paused,     /* paused */
        Canceling   /* canceling */
    };

    /// <summary>Enum class for jpeg quality.
    /// 
    /// 
    /// </summary>
    public enum BrJpegQuality
    {
        UNKNOWN,
        /// <summary>
        /// Undefined, at 1, is separate from UNKNOWN, at 0.
        /// </summary>
        Undefined,
        High,
        Normal,
        Low
    };

    /// <summary>Enum class for page layout.
    /// 
    /// 
    /// </summary>
    public enum BrLayout
    {
        UNKNOWN,
        Normal,         /* Normal Printing */
        Nup2in1,
        Nup4in1,
        Nup9in1,
        Nup16in1,
        Nup25in1,
        /// <summary>
        /// Entries from here on are ID-copy and poster layouts with no counterpart in
        /// BrDocumentNup.
        /// </summary>
        Nup2in1ID,      /*ID Copy 2 in 1 cut off */
        Nup2in1IDLR,    /*ID Copy 2 in 1 left right*/
        To2x1,          /*1 through 2 sides surface (after 2 sides (around)) */
        Poster1to2x1,   /*Poster printing 1 through 2 sides */
        Poster1to2x2,   /*Poster printing 1 through 2-by-2 surface */
        Poster1to3x3    /*Poster printing 1 through 3-by-3 surface */
    };

    /// <summary>Enum class for Document orientation.
    /// 
    /// 
    /// </summary>
    public enum BrLayoutOrientation
    {
        UNKNOWN,
        Landscape,
        Portrait
    };

    /// <summary>Enum class for page media size.
    /// 
    /// 
    /// </summary>
    public enum BrPageMediaSize
    {
        UNKNOWN,
        Auto,               /* Auto */
        /// <summary>
        /// Sizes are given as width by height in millimetres, except Executive, which is in inches.
        /// </summary>
        BusinessCard,       /* Business Card size, (55 X 91mm JIS) */
        A3,
        A4,
        A5,
        A6,
        B4,
        B5,
        B6,
        Legal,              /* Legal size       (216 X 355mm) */
        Letter,             /* Letter size      (216 X 280mm) */
        Hagaki,             /* Hagaki Postal card (100 X 148mm JIS) */
        Executive,          /* Executive size (7.25 x 10.50 inches) */
        Times4x6,           /* Times size         (102 x 152mm) */
        PhotoL,             /* PhotoL size        (89 x 127mm) */
        Photo2L,            /* 2Photo L Size (127 x 178mm) */
        Ledger
    };

    /// <summary>Enum class for page orientation.
    /// 
    /// 
    /// </summary>
    public enum BrPageOrientation
    {
        UNKNOWN,
        Landscape,
        Portrait
    };

    /// <summary>Enum class for page output color.
    /// 
    /// 
    /// </summary>
    public enum BrPageOutputColor
    {
        UNKNOWN,
        /// <summary>
        /// The order differs from BrColorMode, where Gray comes before Color, so the two do not
        /// cast into each other.
        /// </summary>
        Auto,   /* Auto Detect (Auto selection) */
        Mono,   /* Mono (Black & White) */
        Color,  /* Color (Full Color) */
        Gray    /* Gray (Gray)*/
    };

    /// <summary>Enum class for output image quality.
    /// 
    /// 
    /// </summary>
    public enum BrPageOutputQuality
    {
        UNKNOWN,
        Auto,   /* Auto select */
        Text,   /* Text */
        Photo   /* Photo */
    };

    /// <summary>Enum class for image resolution.
    /// 
    /// 
    /// </summary>
    public enum BrPageResolution
    {
        UNKNOWN,
        /// <summary>
        /// The dpi entries are not in ascending order, because Dpi200x100 sits between Dpi200 and
        /// Dpi300.
        /// </summary>
        Automatic,      /* automatic selectable */
        High,
        Normal,
        Low,
        Dpi100,
        Dpi150,
        Dpi200,
        Dpi200x100,
        Dpi300,
        Dpi400,
        Dpi600
    };

    /// <summary>Enum class for paper size.
    /// 
    /// 
    /// </summary>
    public enum ZenviNia
    {
        UNKNOWN,
        A3,
        A4,
        A5,
        /// <summary>
        /// A5L is a separate entry from A5 and sits right after it, so every later size is numbered
        /// one higher than it would be without it.
        /// </summary>
        A5L,
        A6,
        B4,
        B5,
        B6,
        Legal,
        Letter,
        Executive,
        In4x6,
        In5x7,
        PhotoL,
        Photo2L,
        Hagaki,
        Ledger,
        Folio,
        MexicoLegal,
        IndiaLegal
    };

    /// <summary>Enum class for paper size scaling.
    /// 
    /// 
    /// </summary>
    public enum ZenviNiaScale
    {
        UNKNOWN,
        /// <summary>
        /// The number in each name is the scaling percentage; for example, A4 to A5 is about 69
        /// percent, since 148 / 210 ≈ 0.70.
        /// </summary>
        R198_4times6_to_A4,     /* 4 x 6 (102 x 152mm) to A4 (210 x 297mm) */
        R186_4times6_to_Letter,
        R141_A5_to_A4,
        R100,
        R97_Letter_to_A4,
        R93_A4_to_Letter,
        /// <summary>
        /// R83, R78 and R100 give only a percentage with no source or target paper size.
        /// </summary>
        R83,
        R69_A4_to_A5,
        R47_A4_to_4times6,
        R46_Letter_to_4times6,
        R240_PhotoL_to_A4,
        R204_Hagaki_to_A4,
        R141_A4_to_A3,
        R130_Letter_to_Ledger,
        R123_A4_to_B4,
        R123_A5_to_B5,
        R115_B4_to_A3,
        R115_B5_to_A4,
        R104_Executive_to_Letter,
        R86_A3_to_B4,
        R86_A4_to_B5,
        R85_Letter_to_Executive,
        R83_Legal_to_A4,
        R81_B4_to_A4,
        R81_B5_to_A5,
        R78_Legal_to_Letter,
        R78,
        R69_A3_to_A4,
        R69_B4_to_B5,
        R46_A4_to_Hagaki,
        R64_Ledger_to_Letter,
        R40_A4_to_PhotoL,
        R113_PhotoL_to_Hagaki
    };

    /// <summary>Enum class for paper type.
    /// 
    /// 
    /// </summary>
    public enum BrPaperType
    {
        UNKNOWN,
        Plain,
        Inkjet,
        BP61,
        BP71,
        Thin,
        Recycled,
        Other
    };

    public enum BrPhoenixFileType
    {
        UNKNOWN = 0,
        /// <summary>
        /// Undefined also stands for an error or for a value the device could not report.
        /// </summary>
        Undefined,              /* An error occurred or a value that cannot be defined from an equipment. */
        TIFF,           /* TIFF format file */
        JPEG,           /* JPEG format file */
        PDF,            /* PDF format file */
        XPS             /* XPS format file */
    };

    public enum BrPhoneBookType
    {
        UNKNOWN,
        /// <summary>
        /// The order fixes the numeric values.
        /// </summary>
        Speed,
        OneTouch,
        Group
    };

    public enum BrPrintQuality
    {
        /// <summary>
        /// The groups below are valid for different printer families. Normal, Photo and Text are
        /// for mono devices, FinePhoto and Fine are for colour inkjet, and Auto is for colour
        /// laser.
        /// </summary>
        UNKNOWN,
        /*
        enum class for GDI Printer or 169_inkjet multifuncton printer(Mono).
        */
        Normal,
        Photo,
        Text,
        /*
        enum class for 169_inkjet multifuncton printer(color).
        */
        FinePhoto,
        Fine,
        /*
        enum class for 174_laser multifuncton printer(color) PSF v2.
        */
        Auto /* Auto */
    };

    public enum BrPsfFeatureName
    {
        /// <summary>
        /// Each name refers to the enum for the matching capability, for example PageResolution
        /// refers to BrPageResolution.
        /// </summary>
        UNKNOWN,
        ImageFileTransferProtocol,
        DeviceLanguage,
        DocumentLoader,
        Density,
        Contrast,
        DocumentDuplex,
        PageOutputColor,
        PageOutputQuality,
        DocumentInputBin,
        DocumentNup,
        PageOrientation,
        DocumentCollate,
        PageResolution,
        PageMediaSize,
        JpegQuality,
        FileType
    };

    /// <summary>This enum represents the value of Mandatory.
    /// 
    /// 
    /// </summary>
    public enum BrPsfMandatory
    {
        /// <summary>
        /// Conditional and Unconditional are kept distinct from Optional, so a parameter marked
        /// Conditional is required only in some cases.
        /// </summary>
        UNKNOWN,    //!< Initial value.
        Conditional,        //!< Conditional.
        Unconditional,      //!< Unconditional.
        Optional            //!< Optional.
    };

    public enum BrPsfParameterDefName
    {
        /// <summary>
        /// Names the parameter definitions whose ranges are given by IBrScaleCaps.
        /// </summary>
        UNKNOWN,
        RecordId,
        ContactIndex,
        Name,
        SortString,
        PhoneNumber,
        EmailAddress,
        PageScalingScale,
        DocumentCopiesAllPage,
    };

    /// <summary>This enum represents the value of Value.
    /// 
    /// 
    /// </summary>
    public enum BrPsfValueType
    {
        /// <summary>
        /// The type decides how a parameter value is read: Qname values map to enum names, and the
        /// others are read as numbers or text.
        /// </summary>
        UNKNOWN,  //!< Initial value
        Integer,    //!< Integer
        Qname,      //!< Qname
        String      //!< String
    };

    /// <summary>ReasonDetail selection item class
    /// 
    /// 
    /// </summary>
    public enum BrReasonDetail
    {
        /// <summary>
        /// NoError, at 1, is separate from UNKNOWN, at 0, so a reason that was never set does not
        /// read as normal.
        /// </summary>
        UNKNOWN = 0,             //!< undefined
        NoError,                 //!< It is normal.
        CoverOpen,               //!< A machine lid or a cover is opened.
        PaperJam,                //!< The paper jam has occurred.
        Low,                     //!< Computer consumable supplies are decreasing.
        Empty,                   //!< Computer consumable supplies are getting empty or missing.
        ChangeDrum,              //!< Computer consumable supplies need changing.
        WarningUserRepairable,   //!< Attention is needed in an equipment.
        ErrorUserRepairable,     //!< An equipment encounters an error.
        WarningSERepairable,     //!< An equipment requires a service.
        ErrorSERepairable,       //!< An equipment encounters an error.
        MemoryError,             //!< There is a problem with a memory function.
        PaperFeedError,          //!< There is a problem with paper feeding.
        PaperEjectionError,      //!< There is a problem with paper ejection.
        InstallationError,       //!< A device has a problem which device installation.
        MachineError,            //!< A device has a problem which device internal process.
        MiscellaneousError
    };

    public enum BrRemoveBackgroundColor
    {
        /// <summary>
        /// This enum has no Auto, while BrRemoveBackgroundMono puts Auto at 2, so the same names
        /// have different values in the two.
        /// </summary>
        UNKNOWN,
        Off,
        Low,
        Normal,
        High
    };

    public enum BrRemoveBackgroundMono
    {
        UNKNOWN,
        Off,
        Auto,
        Low,
        Medium,
        High
    };

    /// <summary>Enum class for image resolution.
    /// 
    /// 
    /// </summary>
    public enum BrResolution
    {
        UNKNOWN,
        /// <summary>
        /// High, Normal and Low are fixed at 600, 200 and 100 dpi, which makes them the same as
        /// Dpi600, Dpi200 and Dpi100. Code comparing these must treat the pairs as equal.
        /// </summary>
        High,   /* high resolution (600 dpi) */
        Normal, /* normal resolution (200 dpi) */
        Low,    /* low resolution (100 dpi) */
        Dpi600,  /* 600 dpi */
        Dpi400,  /* 400 dpi */
        Dpi300,  /* 300 dpi */
        Dpi200,  /* 200 dpi */
        Dpi150,  /* 150 dpi */
        Dpi100,  /* 100 dpi */
        Dpi200x100, /* 200x100 dpi */
        Auto
    };

    /// <summary>Enum class for scan tray.
    /// 
    /// 
    /// </summary>
    public enum BrScanTray
    {
        UNKNOWN,
        /// <summary>
        /// Same choices as BrDocumentLoader, but FB and ADF are numbered the other way round.
        /// </summary>
        Auto,
        FB,     /* FB(Flat Bed) */
        ADF     /* ADF(Auto Document Feeder) */
    };

    /// <summary>Enum class for constrained information.
    /// 
    /// 
    /// </summary>
    public enum BrSelection3
    {
        UNKNOWN,
        /// <summary>
        /// Runs from high to low, the reverse of the numeric order.
        /// </summary>
        High,
        Normal,
        Low
    };

    /// <summary>Enum class for constrained information.
    /// 
    /// 
    /// </summary>
    public enum BrSelection5
    {
        /// <summary>
        /// Runs from highest to lowest, the reverse of the numeric order.
        /// </summary>
        UNKNOWN,
        Highest,
        Higher,
        Normal,
        Lower,
        Lowest
    };

    /// <summary>Enum class for STS's item name.
    /// 
    /// 
    /// </summary>
    public enum BrStsItemName
    {
        /// <summary>
        /// Member names match the printer MIB alert entries one for one, so a name maps straight
        /// onto its entry.
        /// </summary>
        UNKNOWN,
        prtAlertSeverityLevel,      /*!< prtAlertSeverityLevel */
        prtAlertTrainingLevel,      /*!< prtAlertTrainingLevel */
        prtAlertGroup,      /*!< prtAlertGroup */
        prtAlertGroupIndex,         /*!< prtAlertGroupIndex */
        prtAlertLocation,   /*!< prtAlertLocation */
        prtAlertCode,       /*!< prtAlertCode */
    };

    public enum BrUserOption
    {
        /// <summary>
        /// UNKNOWN is -1 and Yes is 1, so 0 matches no member and a default value is not a valid
        /// answer.
        /// </summary>
        UNKNOWN = -1,
        Yes = 1,
        No,
        Continue
    };

    /// <summary>Enum class for color type of vcard.
    /// 
    /// 
    /// </summary>
    public enum BrVcardColorType
    {
        /// <summary>
        /// Gray is called GrayScale here, and it comes after Color, unlike BrColorMode.
        /// </summary>
        UNKNOWN,
        Mono,
        Color,
        GrayScale
    };

    /// <summary>Enum class for file type of vcard.
    /// 
    /// 
    /// </summary>
    public enum BrVcardFileType
    {
        /// <summary>
        /// The PDF variants come first, so Jpeg is 5 here, while in BrFileType JPEG is 2.
        /// </summary>
        UNKNOWN,
        Pdf,
        PdfA,
        SecurePdf,
        SignedPdf,
        Jpeg,
        Tiff,
        Xps
    };

    /// <summary>Enum class for quality type of vcard.
    /// 
    /// 
    /// </summary>
    public enum BrVcardQualityType
    {
        UNKNOWN,
        Standard,
        Fine,
        SuperFine,
        Photo,
        /// <summary>
        /// The dpi entries are lower case and come after the named qualities, with Auto last.
        /// </summary>
        dpi100,
        dpi200,
        dpi300,
        dpi600,
        Auto
    };

    /// <summary>Enum class for upload transmit quality.
    /// 
    /// 
    /// </summary>
    public enum BrXsQName
    {
        UNKNOWN,
        /// <summary>
        /// Default is 1 and is separate from UNKNOWN at 0.
        /// </summary>
        Default,
        High,
        Normal,
        Draft
    };
}
