/*
 * Turns enum members from the data-control layer into the exact strings used for them in text, one
 * Dictionary per enum, all held in static fields of a single class. A caller reads a field and
 * indexes it with an enum value to get the string. Where a search by string is needed, the strings
 * within each table are distinct, so each maps back to at most one key. Most tables send the
 * UNKNOWN member to an empty string. Several tables come in pairs over parallel members: one
 * writes prefixed names such as "psk:ISOA4", the other writes short tokens such as "A4".
 */
using System;
using System.Collections.Generic;
using Rendatix.DataControl;

namespace Rendatix.DataControl
{
    /// <summary>
    /// Holds only static fields, so the type initializer builds every table once, on first use of
    /// any field, running the initializers top to bottom. If any initializer throws, for example on
    /// a duplicated key, the runtime raises TypeInitializationException and no table in the class
    /// can be used.
    /// </summary>
    public static class BrEnumDictionaries
    {

        #region Public Fields

        /// <summary>
        /// Feature names are qualified names with a "psk:" or "bdi:" prefix, and the prefix differs
        /// from key to key, so it cannot be derived from the enum. Indexing with a member that has
        /// no entry throws KeyNotFoundException; TryGetValue returns false instead. Each
        /// initializer calls Add, so a repeated key throws when the class is first loaded.
        /// </summary>
        public static Dictionary<BrPsfFeatureName, string> PsfFeatureNameTable = new Dictionary<BrPsfFeatureName, string>()
        {
            { BrPsfFeatureName.UNKNOWN, "" },
            { BrPsfFeatureName.ImageFileTransferProtocol, "bdi:ImageFileTransferProtocol" },
            { BrPsfFeatureName.DeviceLanguage, "bdi:DeviceLanguage" },
            { BrPsfFeatureName.DocumentLoader, "bdi:DocumentLoader" },
            { BrPsfFeatureName.Density, "bdi:Density" },
            { BrPsfFeatureName.Contrast, "bdi:Contrast" },
            { BrPsfFeatureName.DocumentDuplex, "psk:DocumentDuplex" },
            { BrPsfFeatureName.PageOutputColor, "psk:PageOutputColor" },
            { BrPsfFeatureName.PageOutputQuality, "psk:PageOutputQuality" },
            { BrPsfFeatureName.DocumentInputBin, "psk:DocumentInputBin" },
            { BrPsfFeatureName.DocumentNup, "psk:DocumentNup" },
            { BrPsfFeatureName.PageOrientation, "psk:PageOrientation" },
            { BrPsfFeatureName.DocumentCollate, "psk:DocumentCollate" },
            { BrPsfFeatureName.PageResolution, "psk:PageResolution" },
            { BrPsfFeatureName.PageMediaSize, "psk:PageMediaSize" },
            { BrPsfFeatureName.JpegQuality, "bdi:JpegQuality" },
            { BrPsfFeatureName.FileType, "bdi:FileType" }
        };

        /// <summary>
        /// Maps the mandatory attribute of a parameter, one code for each key.
        /// </summary>
        public static Dictionary<BrPsfMandatory, string> PsfMandatoryTable = new Dictionary<BrPsfMandatory, string>()
        {
            { BrPsfMandatory.UNKNOWN, "" },
            { BrPsfMandatory.Conditional, "psk:Conditional" },
            { BrPsfMandatory.Unconditional, "psk:Unconditional" },
            { BrPsfMandatory.Optional, "psk:Optional" }
        };

        /// <summary>
        /// Parameter names with the same mixed prefixes. For example, PageScalingScale gives
        /// "psk:PageScalingScale" and PhoneNumber gives "bdi:PhoneNumber". UNKNOWN gives an empty
        /// string, so an unset member produces no name.
        /// </summary>
        public static Dictionary<BrPsfParameterDefName, string> PsfParameterDefNameTable = new Dictionary<BrPsfParameterDefName, string>()
        {
            { BrPsfParameterDefName.UNKNOWN, "" },
            { BrPsfParameterDefName.RecordId, "bdi:RecordId" },
            { BrPsfParameterDefName.ContactIndex, "bdi:ContactIndex" },
            { BrPsfParameterDefName.Name, "bdi:Name" },
            { BrPsfParameterDefName.SortString, "bdi:SortString" },
            { BrPsfParameterDefName.PhoneNumber, "bdi:PhoneNumber" },
            { BrPsfParameterDefName.EmailAddress, "bdi:EmailAddress" },
            { BrPsfParameterDefName.PageScalingScale, "psk:PageScalingScale" },
            { BrPsfParameterDefName.DocumentCopiesAllPage, "psk:DocumentCopiesAllPage" }
        };

        /// <summary>
        /// Gives the XML Schema built-in type names used as a parameter's value type. Qname gives
        /// "xs:QName", with a capital Q and N, not the casing of the enum member.
        /// </summary>
        public static Dictionary<BrPsfValueType, string> PsfValueTypeTable = new Dictionary<BrPsfValueType, string>()
        {
            { BrPsfValueType.UNKNOWN, "" },
            { BrPsfValueType.Integer, "xs:integer" },
            { BrPsfValueType.Qname, "xs:QName" },
            { BrPsfValueType.String, "xs:string" }
        };

        /// <summary>
        /// Allowed-character classes, each a "bdi:" name that repeats the member name. UNKNOWN
        /// gives an empty string.
        /// </summary>
        public static Dictionary<BrCharacterType, string> CharacterTypeTable = new Dictionary<BrCharacterType, string>()
        {
            { BrCharacterType.UNKNOWN, "" },
            { BrCharacterType.AlphaNumeric, "bdi:AlphaNumeric" },
            { BrCharacterType.AllCharacters, "bdi:AllCharacters" },
            { BrCharacterType.HalfWidth, "bdi:HalfWidth" },
            { BrCharacterType.AllCharactersNonConversion, "bdi:AllCharactersNonConversion" }
        };

        /// <summary>
        /// Unlike most tables here, the empty string belongs to OTHER, and UNKNOWN gives the
        /// non-empty marker "--UNKWNON--". A search by value for "" therefore yields OTHER, not
        /// UNKNOWN.
        /// </summary>
        public static Dictionary<BrConstrained, string> ConstrainedTable = new Dictionary<BrConstrained, string>()
        {
            { BrConstrained.OTHER, "" },
            { BrConstrained.Forbidden, "bdi:Forbidden" },
            { BrConstrained.SecureFunctionLock, "bdi:SecureFunctionLock" },
            { BrConstrained.ActiveDirectory, "bdi:ActiveDirectory" },
            { BrConstrained.UNKNOWN, "--UNKWNON--" }
        };

        /// <summary>
        /// Uses the same five "bdi:" strings as DensityTable. A string alone cannot tell which of
        /// the two enums it came from; the table searched decides that.
        /// </summary>
        public static Dictionary<BrContrast, string> ContrastTable = new Dictionary<BrContrast, string>()
        {
            { BrContrast.UNKNOWN, "" },
            { BrContrast.Highest, "bdi:Highest" },
            { BrContrast.Higher, "bdi:Higher" },
            { BrContrast.Normal, "bdi:Normal" },
            { BrContrast.Lower, "bdi:Lower" },
            { BrContrast.Lowest, "bdi:Lowest" }
        };

        /// <summary>
        /// Same strings as ContrastTable, with keys in the same order from Highest down to Lowest.
        /// Selection5Table holds the same levels without the prefix.
        /// </summary>
        public static Dictionary<BrDensity, string> DensityTable = new Dictionary<BrDensity, string>()
        {
            { BrDensity.UNKNOWN, "" },
            { BrDensity.Highest, "bdi:Highest" },
            { BrDensity.Higher, "bdi:Higher" },
            { BrDensity.Normal, "bdi:Normal" },
            { BrDensity.Lower, "bdi:Lower" },
            { BrDensity.Lowest, "bdi:Lowest" }
        };

        /// <summary>
        /// Collation has two values, both "psk:" names that match the member names. UNKNOWN gives
        /// an empty string.
        /// </summary>
        public static Dictionary<BrDocumentCollate, string> DocumentCollateTable = new Dictionary<BrDocumentCollate, string>()
        {
            { BrDocumentCollate.UNKNOWN, "" },
            { BrDocumentCollate.Collated, "psk:Collated" },
            { BrDocumentCollate.Uncollated, "psk:Uncollated" }
        };

        /// <summary>
        /// Duplex modes. Both two-sided members keep their edge (long or short) in the string, for
        /// example TwoSidedLongEdge gives "psk:TwoSidedLongEdge".
        /// </summary>
        public static Dictionary<BrDocumentDuplex, string> DocumentDuplexTable = new Dictionary<BrDocumentDuplex, string>()
        {
            { BrDocumentDuplex.UNKNOWN, "" },
            { BrDocumentDuplex.OneSided, "psk:OneSided" },
            { BrDocumentDuplex.TwoSidedLongEdge, "psk:TwoSidedLongEdge" },
            { BrDocumentDuplex.TwoSidedShortEdge, "psk:TwoSidedShortEdge" }
        };

        /// <summary>
        /// Here the string differs from the member name: Auto gives "psk:AutoSelect", and Manual
        /// gives "psk:Manual". Trays 1 to 8 carry the "bdi:" prefix. FeedTrayTable keys the same
        /// members to the short forms "Auto", "MP" and "T1" to "T8".
        /// </summary>
        public static Dictionary<BrDocumentInputBin, string> DocumentInputBinTable = new Dictionary<BrDocumentInputBin, string>()
        {
            { BrDocumentInputBin.UNKNOWN, "" },
            { BrDocumentInputBin.Auto, "psk:AutoSelect" },
            { BrDocumentInputBin.Manual, "psk:Manual" },
            { BrDocumentInputBin.Tray1, "bdi:Tray1" },
            { BrDocumentInputBin.Tray2, "bdi:Tray2" },
            { BrDocumentInputBin.Tray3, "bdi:Tray3" },
            { BrDocumentInputBin.Tray4, "bdi:Tray4" },
            { BrDocumentInputBin.Tray5, "bdi:Tray5" },
            { BrDocumentInputBin.Tray6, "bdi:Tray6" },
            { BrDocumentInputBin.Tray7, "bdi:Tray7" },
            { BrDocumentInputBin.Tray8, "bdi:Tray8" }
        };

        /// <summary>
        /// Auto gives "bdi:Automatic", while ADF and FB keep their member names. ScanTrayTable
        /// gives the unprefixed forms of the same three members.
        /// </summary>
        public static Dictionary<BrDocumentLoader, string> DocumentLoaderTable = new Dictionary<BrDocumentLoader, string>()
        {
            { BrDocumentLoader.UNKNOWN, "" },
            { BrDocumentLoader.Auto, "bdi:Automatic" },
            { BrDocumentLoader.ADF, "bdi:ADF" },
            { BrDocumentLoader.FB, "bdi:FB" }
        };

        /// <summary>
        /// The N-up members drop their "Nup" stem in the string, for example Nup4in1 gives
        /// "bdi:4in1". Normal stands for one page per sheet. LayoutTable has the same members
        /// without the prefix.
        /// </summary>
        public static Dictionary<BrDocumentNup, string> DocumentNupTable = new Dictionary<BrDocumentNup, string>()
        {
            { BrDocumentNup.UNKNOWN, "" },
            { BrDocumentNup.Normal, "bdi:Normal" },
            { BrDocumentNup.Nup2in1, "bdi:2in1" },
            { BrDocumentNup.Nup4in1, "bdi:4in1" },
            { BrDocumentNup.Nup9in1, "bdi:9in1" },
            { BrDocumentNup.Nup16in1, "bdi:16in1" },
            { BrDocumentNup.Nup25in1, "bdi:25in1" }
        };

        /// <summary>
        /// Unlike the other tables, UNKNOWN here gives a real value, "bf:unknown", not an empty
        /// string. Every member, read state included, therefore writes a non-empty "bf:" string.
        /// </summary>
        public static Dictionary<BrFaxIsRead, string> FaxIsReadTable = new Dictionary<BrFaxIsRead, string>()
        {
            { BrFaxIsRead.UNKNOWN, "bf:unknown" },
            { BrFaxIsRead.Read, "bf:read" },
            { BrFaxIsRead.Unread, "bf:unread" }
        };

        /// <summary>
        /// Memory-receive modes, each a "bf:" name that matches the member name. StoragePrint and
        /// CachePrint are separate keys, not flags combined from Storage or Cache with Print.
        /// </summary>
        public static Dictionary<BrFaxMemoryReceiveMode, string> FaxMemoryReceiveModeTable = new Dictionary<BrFaxMemoryReceiveMode, string>()
        {
            { BrFaxMemoryReceiveMode.UNKNOWN, "" },
            { BrFaxMemoryReceiveMode.Storage, "bf:Storage" },
            { BrFaxMemoryReceiveMode.StoragePrint, "bf:StoragePrint" },
            { BrFaxMemoryReceiveMode.Print, "bf:Print" },
            { BrFaxMemoryReceiveMode.Cache, "bf:Cache" },
            { BrFaxMemoryReceiveMode.CachePrint, "bf:CachePrint" }
        };

        /// <summary>
        /// The protocol members are written in mixed case but map to upper-case strings: Smtp gives
        /// "bdi:SMTP", Cifs gives "bdi:CIFS" and Ftp gives "bdi:FTP".
        /// </summary>
        public static Dictionary<BrImageFileTransferProtocol, string> ImageFileTransferProtocolTable = new Dictionary<BrImageFileTransferProtocol, string>()
        {
            { BrImageFileTransferProtocol.UNKNOWN, "" },
            { BrImageFileTransferProtocol.Smtp, "bdi:SMTP" },
            { BrImageFileTransferProtocol.Cifs, "bdi:CIFS" },
            { BrImageFileTransferProtocol.Ftp, "bdi:FTP" }
        };

        /// <summary>
        /// There are two "no value" members. UNKNOWN gives an empty string, while Undefined gives
        /// the written value "bdi:Unknown", so they produce different output.
        /// </summary>
        public static Dictionary<BrJpegQuality, string> JpegQualityTable = new Dictionary<BrJpegQuality, string>()
        {
            { BrJpegQuality.UNKNOWN, "" },
            { BrJpegQuality.Undefined, "bdi:Unknown" },
            { BrJpegQuality.High, "bdi:High" },
            { BrJpegQuality.Normal, "bdi:Normal" },
            { BrJpegQuality.Low, "bdi:Low" }
        };

        /// <summary>
        /// Media names encode the standard family in the string: A4 gives "psk:ISOA4", B5 gives
        /// "psk:JISB5", and Letter gives "psk:NorthAmericaLetter". Times4x6 gives
        /// "psk:NorthAmerica4x6", and Ledger gives "psk:NorthAmerica11x17", not its member name.
        /// DocSizeTable keys the same members to short forms.
        /// </summary>
        public static Dictionary<BrPageMediaSize, string> PageMediaSizeTable = new Dictionary<BrPageMediaSize, string>()
        {
            { BrPageMediaSize.UNKNOWN, "" },
            { BrPageMediaSize.Auto, "psk:AutoSelect" },
            { BrPageMediaSize.BusinessCard, "psk:BusinessCard" },
            { BrPageMediaSize.A3, "psk:ISOA3" },
            { BrPageMediaSize.A4, "psk:ISOA4" },
            { BrPageMediaSize.A5, "psk:ISOA5" },
            { BrPageMediaSize.A6, "psk:ISOA6" },
            { BrPageMediaSize.B4, "psk:JISB4" },
            { BrPageMediaSize.B5, "psk:JISB5" },
            { BrPageMediaSize.B6, "psk:JISB6" },
            { BrPageMediaSize.Legal, "psk:NorthAmericaLegal" },
            { BrPageMediaSize.Letter, "psk:NorthAmericaLetter" },
            { BrPageMediaSize.Hagaki, "psk:JapanHagakiPostcard" },
            { BrPageMediaSize.Executive, "psk:NorthAmericaExecutive" },
            { BrPageMediaSize.Times4x6, "psk:NorthAmerica4x6" },
            { BrPageMediaSize.PhotoL, "psk:JapanLPhoto" },
            { BrPageMediaSize.Photo2L, "psk:Japan2LPhoto" },
            { BrPageMediaSize.Ledger, "psk:NorthAmerica11x17" }

        };

        /// <summary>
        /// Orientation has two values, both "psk:" names that match the member names.
        /// LayoutOrientationTable holds the unprefixed pair.
        /// </summary>
        public static Dictionary<BrPageOrientation, string> PageOrientationTable = new Dictionary<BrPageOrientation, string>()
        {
            { BrPageOrientation.UNKNOWN, "" },
            { BrPageOrientation.Landscape, "psk:Landscape" },
            { BrPageOrientation.Portrait, "psk:Portrait" }
        };

        /// <summary>
        /// The prefixes are mixed: Auto gives "bdi:Automatic", while Mono, Color and Gray give
        /// "psk:Monochrome", "psk:Color" and "psk:Grayscale". The strings are spelled out in full
        /// rather than copied from the member names.
        /// </summary>
        public static Dictionary<BrPageOutputColor, string> PageOutputColorTable = new Dictionary<BrPageOutputColor, string>()
        {
            { BrPageOutputColor.UNKNOWN, "" },
            { BrPageOutputColor.Auto, "bdi:Automatic" },
            { BrPageOutputColor.Mono, "psk:Monochrome" },
            { BrPageOutputColor.Color, "psk:Color" },
            { BrPageOutputColor.Gray, "psk:Grayscale" }
        };

        /// <summary>
        /// Photo gives "psk:Photographic", and Auto gives "psk:Automatic" with the "psk:" prefix,
        /// unlike the "bdi:Automatic" of PageOutputColorTable. CopyQualityTable holds the short
        /// forms.
        /// </summary>
        public static Dictionary<BrPageOutputQuality, string> PageOutputQualityTable = new Dictionary<BrPageOutputQuality, string>()
        {
            { BrPageOutputQuality.UNKNOWN, "" },
            { BrPageOutputQuality.Auto, "psk:Automatic" },
            { BrPageOutputQuality.Text, "psk:Text" },
            { BrPageOutputQuality.Photo, "psk:Photographic" }
        };

        /// <summary>
        /// Has both named levels (Automatic, High, Normal, Low) and numeric ones. Each Dpi member
        /// keeps only its number in the string, for example Dpi200x100 gives "bdi:200x100".
        /// </summary>
        public static Dictionary<BrPageResolution, string> PageResolutionTable = new Dictionary<BrPageResolution, string>()
        {
            { BrPageResolution.UNKNOWN, "" },
            { BrPageResolution.Automatic, "bdi:Automatic" },
            { BrPageResolution.High, "bdi:High" },
            { BrPageResolution.Normal, "bdi:Normal" },
            { BrPageResolution.Low, "bdi:Low" },
            { BrPageResolution.Dpi100, "bdi:100" },
            { BrPageResolution.Dpi150, "bdi:150" },
            { BrPageResolution.Dpi200, "bdi:200" },
            { BrPageResolution.Dpi200x100, "bdi:200x100" },
            { BrPageResolution.Dpi300, "bdi:300" },
            { BrPageResolution.Dpi400, "bdi:400" },
            { BrPageResolution.Dpi600, "bdi:600" }
        };

        /// <summary>
        /// As in JpegQualityTable, UNKNOWN gives an empty string while Undefined gives
        /// "bdi:Unknown". The four formats are upper-case "bdi:" names; FileTypeTable holds them
        /// without the prefix.
        /// </summary>
        public static Dictionary<BrPhoenixFileType, string> PhoenixFileTypeTable = new Dictionary<BrPhoenixFileType, string>()
        {
            { BrPhoenixFileType.UNKNOWN, "" },
            { BrPhoenixFileType.Undefined, "bdi:Unknown" },
            { BrPhoenixFileType.TIFF, "bdi:TIFF" },
            { BrPhoenixFileType.JPEG, "bdi:JPEG" },
            { BrPhoenixFileType.PDF, "bdi:PDF" },
            { BrPhoenixFileType.XPS, "bdi:XPS" }
        };

        /// <summary>
        /// Four quality names, all with the "psk:" prefix. Default gives "psk:Default", which is a
        /// separate value from Normal.
        /// </summary>
        public static Dictionary<BrXsQName, string> XsQNameTable = new Dictionary<BrXsQName, string>()
        {
            { BrXsQName.UNKNOWN, "" },
            { BrXsQName.Default, "psk:Default" },
            { BrXsQName.High, "psk:High" },
            { BrXsQName.Normal, "psk:Normal" },
            { BrXsQName.Draft, "psk:Draft" }
        };


        /// <summary>
        /// From here on, most tables write bare tokens with no prefix. The strings match the member
        /// names, for example NTLMv2 gives "NTLMv2".
        /// </summary>
        public static Dictionary<BrAuthMethod, string> AuthMethodTable = new Dictionary<BrAuthMethod, string>()
        {
            { BrAuthMethod.UNKNOWN, "" },
            { BrAuthMethod.Auto, "Auto" },
            { BrAuthMethod.Kerberos, "Kerberos" },
            { BrAuthMethod.NTLMv2, "NTLMv2" }
        };
        /// <summary>
        /// Each string is the member name spelled exactly as written, lower-case start included.
        /// The value does not change if a member is renamed, so a rename must be made in both
        /// places to keep them alike.
        /// </summary>
        public static Dictionary<BrStsItemName, string> StsItemNameTable = new Dictionary<BrStsItemName, string>()
        {
            { BrStsItemName.UNKNOWN, "" },
            { BrStsItemName.prtAlertSeverityLevel , "prtAlertSeverityLevel" },
            { BrStsItemName.prtAlertTrainingLevel , "prtAlertTrainingLevel" },
            { BrStsItemName.prtAlertGroup , "prtAlertGroup" },
            { BrStsItemName.prtAlertGroupIndex , "prtAlertGroupIndex" },
            { BrStsItemName.prtAlertLocation , "prtAlertLocation" },
            { BrStsItemName.prtAlertCode , "prtAlertCode" }
        };
        /// <summary>
        /// Unprefixed color modes. Gray gives "Gray" here, but "psk:Grayscale" in
        /// PageOutputColorTable and "grayscale" in VcardColorTypeTable.
        /// </summary>
        public static Dictionary<BrColorMode, string> ColorModeTable = new Dictionary<BrColorMode, string>()
        {
            { BrColorMode.UNKNOWN, "" },
            { BrColorMode.Mono, "Mono" },
            { BrColorMode.Gray, "Gray" },
            { BrColorMode.Color, "Color" },
            { BrColorMode.Auto, "Auto" }
        };
        /// <summary>
        /// Short quality tokens: Auto, Text and Photo give their own names. Compare
        /// "psk:Photographic" in PageOutputQualityTable.
        /// </summary>
        public static Dictionary<BrCopyQuality, string> CopyQualityTable = new Dictionary<BrCopyQuality, string>()
        {
            { BrCopyQuality.UNKNOWN, "" },
            { BrCopyQuality.Auto, "Auto" },
            { BrCopyQuality.Text, "Text" },
            { BrCopyQuality.Photo, "Photo" }
        };
        /// <summary>
        /// Short size tokens for the members of PageMediaSizeTable's enum family. Times4x6 gives
        /// "4times6", not "4x6", and Ledger gives "Ledger", not the 11x17 form.
        /// </summary>
        public static Dictionary<BrDocSize, string> DocSizeTable = new Dictionary<BrDocSize, string>()
        {
            { BrDocSize.UNKNOWN, "" },
            { BrDocSize.A3, "A3" },
            { BrDocSize.A4, "A4" },
            { BrDocSize.A5, "A5" },
            { BrDocSize.A6, "A6" },
            { BrDocSize.B4, "B4" },
            { BrDocSize.B5, "B5" },
            { BrDocSize.B6, "B6" },
            { BrDocSize.Legal, "Legal" },
            { BrDocSize.Letter, "Letter" },
            { BrDocSize.Hagaki, "Hagaki" },
            { BrDocSize.BusinessCard, "BusinessCard" },
            { BrDocSize.Executive, "Executive" },
            { BrDocSize.Times4x6, "4times6" },
            { BrDocSize.PhotoL, "PhotoL" },
            { BrDocSize.Photo2L, "Photo2L" },
            { BrDocSize.Ledger, "Ledger" }
        };
        /// <summary>
        /// Manual gives "MP", not its member name. Each numbered tray gives "T" plus its number,
        /// for example Tray3 gives "T3".
        /// </summary>
        public static Dictionary<BrFeedTray, string> FeedTrayTable = new Dictionary<BrFeedTray, string>()
        {
            { BrFeedTray.UNKNOWN, "" },
            { BrFeedTray.Auto, "Auto" },
            { BrFeedTray.Manual, "MP" },
            { BrFeedTray.Tray1, "T1" },
            { BrFeedTray.Tray2, "T2" },
            { BrFeedTray.Tray3, "T3" },
            { BrFeedTray.Tray4, "T4" },
            { BrFeedTray.Tray5, "T5" },
            { BrFeedTray.Tray6, "T6" },
            { BrFeedTray.Tray7, "T7" },
            { BrFeedTray.Tray8, "T8" }
        };
        /// <summary>
        /// Four file formats that repeat their member names in upper case. The lower-case forms are
        /// in VcardFileTypeTable.
        /// </summary>
        public static Dictionary<BrFileType, string> FileTypeTable = new Dictionary<BrFileType, string>()
        {
            { BrFileType.UNKNOWN, "" },
            { BrFileType.TIFF, "TIFF" },
            { BrFileType.JPEG, "JPEG" },
            { BrFileType.PDF, "PDF" },
            { BrFileType.XPS, "XPS" }
        };
        /// <summary>
        /// N-up layouts as bare tokens, for example Nup9in1 gives "9in1" and Normal gives "Normal".
        /// </summary>
        public static Dictionary<BrLayout, string> LayoutTable = new Dictionary<BrLayout, string>()
        {
            { BrLayout.UNKNOWN, "" },
            { BrLayout.Normal, "Normal" },
            { BrLayout.Nup2in1, "2in1" },
            { BrLayout.Nup4in1, "4in1" },
            { BrLayout.Nup9in1, "9in1" },
            { BrLayout.Nup16in1, "16in1" },
            { BrLayout.Nup25in1, "25in1" }
        };
        /// <summary>
        /// Two unprefixed orientations. The keys are listed with Portrait first, but Dictionary
        /// enumeration order is not guaranteed, so code should not depend on it.
        /// </summary>
        public static Dictionary<BrLayoutOrientation, string> LayoutOrientationTable = new Dictionary<BrLayoutOrientation, string>()
        {
            { BrLayoutOrientation.UNKNOWN, "" },
            { BrLayoutOrientation.Portrait, "Portrait" },
            { BrLayoutOrientation.Landscape, "Landscape" }
        };
        /// <summary>
        /// Keyed by ZenviNia, whose members differ from BrDocSize: it adds A5L, In5x7 and Folio and
        /// has no BusinessCard. In4x6 gives "4times6", and In5x7 gives "5times7", which follows the
        /// same pattern.
        /// </summary>
        public static Dictionary<ZenviNia, string> PaperSizeTable = new Dictionary<ZenviNia, string>()
        {
            { ZenviNia.UNKNOWN, "" },
            { ZenviNia.A3, "A3" },
            { ZenviNia.A4, "A4" },
            { ZenviNia.A5, "A5" },
            { ZenviNia.A5L, "A5L" },
            { ZenviNia.A6, "A6" },
            { ZenviNia.B4, "B4" },
            { ZenviNia.B5, "B5" },
            { ZenviNia.B6, "B6" },
            { ZenviNia.Legal, "Legal" },
            { ZenviNia.Letter, "Letter" },
            { ZenviNia.Executive, "Executive" },
            { ZenviNia.In4x6, "4times6" },
            { ZenviNia.In5x7, "5times7" },
            { ZenviNia.PhotoL, "PhotoL" },
            { ZenviNia.Photo2L, "Photo2L" },
            { ZenviNia.Hagaki, "Hagaki" },
            { ZenviNia.Ledger, "Ledger" },
            { ZenviNia.Folio, "Folio" }
        };
        /// <summary>
        /// Paper-type tokens that repeat their member names, BP61 and BP71 included. Other is a
        /// real value with the string "Other", separate from UNKNOWN's empty string.
        /// </summary>
        public static Dictionary<BrPaperType, string> PaperTypeTable = new Dictionary<BrPaperType, string>()
        {
            { BrPaperType.UNKNOWN, "" },
            { BrPaperType.Plain, "Plain" },
            { BrPaperType.Inkjet, "Inkjet" },
            { BrPaperType.BP61, "BP61" },
            { BrPaperType.BP71, "BP71" },
            { BrPaperType.Thin, "Thin" },
            { BrPaperType.Recycled, "Recycled" },
            { BrPaperType.Other, "Other" }
        };
        /// <summary>
        /// Print-quality tokens that repeat their member names. Fine and FinePhoto are separate
        /// keys, and FinePhoto is not built from Fine and Photo.
        /// </summary>
        public static Dictionary<BrPrintQuality, string> PrintQualityTable = new Dictionary<BrPrintQuality, string>()
        {
            { BrPrintQuality.UNKNOWN, "" },
            { BrPrintQuality.Normal, "Normal" },
            { BrPrintQuality.Photo, "Photo" },
            { BrPrintQuality.Text, "Text" },
            { BrPrintQuality.FinePhoto, "FinePhoto" },
            { BrPrintQuality.Fine, "Fine" },
            { BrPrintQuality.Auto, "Auto" }
        };
        /// <summary>
        /// Unprefixed resolutions. Dpi members keep only their number, for example Dpi300 gives
        /// "300". Unlike PageResolutionTable, the automatic level is named Auto and gives "Auto",
        /// not "Automatic".
        /// </summary>
        public static Dictionary<BrResolution, string> ResolutionTable = new Dictionary<BrResolution, string>()
        {
            { BrResolution.UNKNOWN, "" },
            { BrResolution.High, "High" },
            { BrResolution.Normal, "Normal" },
            { BrResolution.Low, "Low" },
            { BrResolution.Dpi600, "600" },
            { BrResolution.Dpi400, "400" },
            { BrResolution.Dpi300, "300" },
            { BrResolution.Dpi200, "200" },
            { BrResolution.Dpi150, "150" },
            { BrResolution.Dpi100, "100" },
            { BrResolution.Dpi200x100, "200x100" },
            { BrResolution.Auto, "Auto" }
        };
        /// <summary>
        /// Scan-source tokens. Auto gives "Auto" here, while the same level in DocumentLoaderTable
        /// gives "bdi:Automatic".
        /// </summary>
        public static Dictionary<BrScanTray, string> ScanTrayTable = new Dictionary<BrScanTray, string>()
        {
            { BrScanTray.UNKNOWN, "" },
            { BrScanTray.Auto, "Auto" },
            { BrScanTray.FB, "FB" },
            { BrScanTray.ADF, "ADF" }
        };
        /// <summary>
        /// A three-level scale of High, Normal and Low, each string matching its member name.
        /// UNKNOWN gives an empty string.
        /// </summary>
        public static Dictionary<BrSelection3, string> Selection3Table = new Dictionary<BrSelection3, string>()
        {
            { BrSelection3.UNKNOWN, "" },
            { BrSelection3.High, "High" },
            { BrSelection3.Normal, "Normal" },
            { BrSelection3.Low, "Low" }
        };
        /// <summary>
        /// A five-level scale whose strings are the unprefixed forms of ContrastTable and
        /// DensityTable.
        /// </summary>
        public static Dictionary<BrSelection5, string> Selection5Table = new Dictionary<BrSelection5, string>()
        {
            { BrSelection5.UNKNOWN, "" },
            { BrSelection5.Highest, "Highest" },
            { BrSelection5.Higher, "Higher" },
            { BrSelection5.Normal, "Normal" },
            { BrSelection5.Lower, "Lower" },
            { BrSelection5.Lowest, "Lowest" }
        };

        /// <summary>
        /// These lower-case strings feed VcardFileTypeTable. Static initializers run top to bottom,
        /// so they must stay above that table; otherwise they would still be null when it is built.
        /// They are also not readonly, so a later assignment changes what a new read gets, but not
        /// the copies already stored in the table.
        /// </summary>
        private static string FILETYPE_PDF = "pdf";
        private static string FILETYPE_PDF_A = "pdf-a";
        private static string FILETYPE_PDF_SECURE = "secure-pdf";
        private static string FILETYPE_PDF_SIGNED = "signed-pdf";
        private static string FILETYPE_JPEG = "jpeg";
        private static string FILETYPE_TIFF = "tiff";
        private static string FILETYPE_XPS = "xps";
        /// <summary>
        /// Adds PDF variants that FileTypeTable lacks. PdfA gives "pdf-a", SecurePdf gives
        /// "secure-pdf" and SignedPdf gives "signed-pdf". The values are read from the fields above
        /// at the moment the type is initialized.
        /// </summary>
        public static Dictionary<BrVcardFileType, string> VcardFileTypeTable = new Dictionary<BrVcardFileType, string>()
        {
            { BrVcardFileType.UNKNOWN, "" },
            { BrVcardFileType.Pdf, FILETYPE_PDF },
            { BrVcardFileType.PdfA, FILETYPE_PDF_A },
            { BrVcardFileType.SecurePdf, FILETYPE_PDF_SECURE },
            { BrVcardFileType.SignedPdf, FILETYPE_PDF_SIGNED },
            { BrVcardFileType.Jpeg, FILETYPE_JPEG },
            { BrVcardFileType.Tiff, FILETYPE_TIFF },
            { BrVcardFileType.Xps, FILETYPE_XPS },
        };

        /// <summary>
        /// Lower-case color names read by VcardColorTypeTable just below. They must keep their
        /// place above it for the same initialization-order reason as the file-type strings.
        /// </summary>
        private static string COLORTYPE_MONO = "mono";
        private static string COLORTYPE_COLOR = "color";
        private static string COLORTYPE_GRAYSCALE = "grayscale";
        /// <summary>
        /// GrayScale gives "grayscale" in lower case, unlike the member's camel case. The entries
        /// are listed Mono, GrayScale, Color, which differs from the order of the fields above;
        /// this has no effect on lookups.
        /// </summary>
        public static Dictionary<BrVcardColorType, string> VcardColorTypeTable = new Dictionary<BrVcardColorType, string>()
        {
            { BrVcardColorType.UNKNOWN, "" },
            { BrVcardColorType.Mono, COLORTYPE_MONO },
            { BrVcardColorType.GrayScale, COLORTYPE_GRAYSCALE },
            { BrVcardColorType.Color, COLORTYPE_COLOR }
        };
        #endregion

    }
}
