using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// Utility class for enum/string dictionary references
    /// </summary>
    public static class BrEnumDictionaries
    {
        //****************************************************
        #region Dictionaries

        /// <summary>
        /// PsfFeatureName(Enum Name) to PsfFeatureName(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPsfFeatureName,string> PsfFeatureNameTable = new Dictionary<BrPsfFeatureName, string>() {
                {BrPsfFeatureName.UNKNOWN,""},
                {BrPsfFeatureName.ImageFileTransferProtocol,"bdi:ImageFileTransferProtocol"},
                {BrPsfFeatureName.DeviceLanguage,"bdi:DeviceLanguage"},
                {BrPsfFeatureName.DocumentLoader,"bdi:DocumentLoader"},
                {BrPsfFeatureName.Density,"bdi:Density"},
                {BrPsfFeatureName.Contrast,"bdi:Contrast"},
                {BrPsfFeatureName.DocumentDuplex,"psk:DocumentDuplex"},
                {BrPsfFeatureName.PageOutputColor,"psk:PageOutputColor"},
                {BrPsfFeatureName.PageOutputQuality,"psk:PageOutputQuality"},
                {BrPsfFeatureName.DocumentInputBin,"psk:DocumentInputBin"},
                {BrPsfFeatureName.DocumentNup,"psk:DocumentNup"},
                {BrPsfFeatureName.PageOrientation,"psk:PageOrientation"},
                {BrPsfFeatureName.DocumentCollate,"psk:DocumentCollate"},
                {BrPsfFeatureName.PageResolution,"psk:PageResolution"},
                {BrPsfFeatureName.PageMediaSize,"psk:PageMediaSize"},
                {BrPsfFeatureName.JpegQuality,"bdi:JpegQuality"},
                {BrPsfFeatureName.FileType,"bdi:FileType"},
            };

        /// <summary>
        /// PsfMandatory(Enum Name) to PsfMandatory(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPsfMandatory,string> PsfMandatoryTable = new Dictionary<BrPsfMandatory, string>() {
                {BrPsfMandatory.UNKNOWN,""},
                {BrPsfMandatory.Conditional,"psk:Conditional"},
                {BrPsfMandatory.Unconditional,"psk:Unconditional"},
                {BrPsfMandatory.Optional,"psk:Optional"},
            };

        /// <summary>
        /// PsfParameterDefName(Enum Name) to PsfParameterDefName(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPsfParameterDefName,string> PsfParameterDefNameTable = new Dictionary<BrPsfParameterDefName, string>() {
                {BrPsfParameterDefName.UNKNOWN,""},
                {BrPsfParameterDefName.RecordId,"bdi:RecordId"},
                {BrPsfParameterDefName.ContactIndex,"bdi:ContactIndex"},
                {BrPsfParameterDefName.Name,"bdi:Name"},
                {BrPsfParameterDefName.SortString,"bdi:SortString"},
                {BrPsfParameterDefName.PhoneNumber,"bdi:PhoneNumber"},
                {BrPsfParameterDefName.EmailAddress,"bdi:EmailAddress"},
                {BrPsfParameterDefName.PageScalingScale,"psk:PageScalingScale"},
                {BrPsfParameterDefName.DocumentCopiesAllPage,"psk:DocumentCopiesAllPage"},
            };

        /// <summary>
        /// PsfValueType(Enum Name) to PsfValueType(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPsfValueType,string> PsfValueTypeTable = new Dictionary<BrPsfValueType, string>() {
                {BrPsfValueType.UNKNOWN,""},
                {BrPsfValueType.Integer,"xs:integer"},
                {BrPsfValueType.Qname,"xs:QName"},
                {BrPsfValueType.String,"xs:string"},
            };

        /// <summary>
        /// CharacterType(Enum Name) to CharacterType(String Value) 対応表
        /// </summary>
        public static Dictionary<BrCharacterType,string> CharacterTypeTable = new Dictionary<BrCharacterType, string>() {
                {BrCharacterType.UNKNOWN,""},
                {BrCharacterType.AlphaNumeric,"bdi:AlphaNumeric"},
                {BrCharacterType.AllCharacters,"bdi:AllCharacters"},
                {BrCharacterType.HalfWidth,"bdi:HalfWidth"},
                {BrCharacterType.AllCharactersNonConversion,"bdi:AllCharactersNonConversion"},
            };

        /// <summary>
        /// Constrained(Enum Name) to Constrained(String Value) 対応表
        /// </summary>
        public static Dictionary<BrConstrained,string> ConstrainedTable = new Dictionary<BrConstrained, string>() {
                {BrConstrained.OTHER,""},
                {BrConstrained.Forbidden,"bdi:Forbidden"},
                {BrConstrained.SecureFunctionLock,"bdi:SecureFunctionLock"},
                {BrConstrained.ActiveDirectory,"bdi:ActiveDirectory"},
                {BrConstrained.UNKNOWN,"--UNKWNON--"},
            };

        /// <summary>
        /// Contrast(Enum Name) to Contrast(String Value) 対応表
        /// </summary>
        public static Dictionary<BrContrast,string> ContrastTable = new Dictionary<BrContrast, string>() {
                {BrContrast.UNKNOWN,""},
                {BrContrast.Highest,"bdi:Highest"},
                {BrContrast.Higher,"bdi:Higher"},
                {BrContrast.Normal,"bdi:Normal"},
                {BrContrast.Lower,"bdi:Lower"},
                {BrContrast.Lowest,"bdi:Lowest"},
            };

        /// <summary>
        /// Density(Enum Name) to Density(String Value) 対応表
        /// </summary>
        public static Dictionary<BrDensity,string> DensityTable = new Dictionary<BrDensity, string>() {
                {BrDensity.UNKNOWN,""},
                {BrDensity.Highest,"bdi:Highest"},
                {BrDensity.Higher,"bdi:Higher"},
                {BrDensity.Normal,"bdi:Normal"},
                {BrDensity.Lower,"bdi:Lower"},
                {BrDensity.Lowest,"bdi:Lowest"},
            };

        /// <summary>
        /// DocumentCollate(Enum Name) to DocumentCollate(String Value) 対応表
        /// </summary>
        public static Dictionary<BrDocumentCollate,string> DocumentCollateTable = new Dictionary<BrDocumentCollate, string>() {
                {BrDocumentCollate.UNKNOWN,""},
                {BrDocumentCollate.Collated,"psk:Collated"},
                {BrDocumentCollate.Uncollated,"psk:Uncollated"},
            };

        /// <summary>
        /// DocumentDuplex(Enum Name) to DocumentDuplex(String Value) 対応表
        /// </summary>
        public static Dictionary<BrDocumentDuplex,string> DocumentDuplexTable = new Dictionary<BrDocumentDuplex, string>() {
                {BrDocumentDuplex.UNKNOWN,""},
                {BrDocumentDuplex.OneSided,"psk:OneSided"},
                {BrDocumentDuplex.TwoSidedLongEdge,"psk:TwoSidedLongEdge"},
                {BrDocumentDuplex.TwoSidedShortEdge,"psk:TwoSidedShortEdge"},
            };

        /// <summary>
        /// DocumentInputBin(Enum Name) to DocumentInputBin(String Value) 対応表
        /// </summary>
        public static Dictionary<BrDocumentInputBin,string> DocumentInputBinTable = new Dictionary<BrDocumentInputBin, string>() {
                {BrDocumentInputBin.UNKNOWN,""},
                {BrDocumentInputBin.Auto,"psk:AutoSelect"},
                {BrDocumentInputBin.Manual,"psk:Manual"},
                {BrDocumentInputBin.Tray1,"bdi:Tray1"},
                {BrDocumentInputBin.Tray2,"bdi:Tray2"},
                {BrDocumentInputBin.Tray3,"bdi:Tray3"},
                {BrDocumentInputBin.Tray4,"bdi:Tray4"},
                {BrDocumentInputBin.Tray5,"bdi:Tray5"},
                {BrDocumentInputBin.Tray6,"bdi:Tray6"},
                {BrDocumentInputBin.Tray7,"bdi:Tray7"},
                {BrDocumentInputBin.Tray8,"bdi:Tray8"},
            };

        /// <summary>
        /// DocumentLoader(Enum Name) to DocumentLoader(String Value) 対応表
        /// </summary>
        public static Dictionary<BrDocumentLoader,string> DocumentLoaderTable = new Dictionary<BrDocumentLoader, string>() {
                {BrDocumentLoader.UNKNOWN,""},
                {BrDocumentLoader.Auto,"bdi:Automatic"},
                {BrDocumentLoader.ADF,"bdi:ADF"},
                {BrDocumentLoader.FB,"bdi:FB"},
            };

        /// <summary>
        /// DocumentNup(Enum Name) to DocumentNup(String Value) 対応表
        /// </summary>
        public static Dictionary<BrDocumentNup,string> DocumentNupTable = new Dictionary<BrDocumentNup, string>() {
                {BrDocumentNup.UNKNOWN,""},
                {BrDocumentNup.Normal,"bdi:Normal"},
                {BrDocumentNup.Nup2in1,"bdi:2in1"},
                {BrDocumentNup.Nup4in1,"bdi:4in1"},
                {BrDocumentNup.Nup9in1,"bdi:9in1"},
                {BrDocumentNup.Nup16in1,"bdi:16in1"},
                {BrDocumentNup.Nup25in1,"bdi:25in1"},
            };

        /// <summary>
        /// FaxIsRead(Enum Name) to FaxIsRead(String Value) 対応表
        /// </summary>
        public static Dictionary<BrFaxIsRead,string> FaxIsReadTable = new Dictionary<BrFaxIsRead, string>() {
                {BrFaxIsRead.UNKNOWN,"bf:unknown"},
                {BrFaxIsRead.Read,"bf:read"},
                {BrFaxIsRead.Unread,"bf:unread"},
            };

        /// <summary>
        /// FaxMemoryReceiveMode(Enum Name) to FaxMemoryReceiveMode(String Value) 対応表
        /// </summary>
        public static Dictionary<BrFaxMemoryReceiveMode,string> FaxMemoryReceiveModeTable = new Dictionary<BrFaxMemoryReceiveMode, string>() {
                {BrFaxMemoryReceiveMode.UNKNOWN,""},
                {BrFaxMemoryReceiveMode.Storage,"bf:Storage"},
                {BrFaxMemoryReceiveMode.StoragePrint,"bf:StoragePrint"},
                {BrFaxMemoryReceiveMode.Print,"bf:Print"},
                {BrFaxMemoryReceiveMode.Cache,"bf:Cache"},
                {BrFaxMemoryReceiveMode.CachePrint,"bf:CachePrint"},
            };

        /// <summary>
        /// ImageFileTransferProtocol(Enum Name) to ImageFileTransferProtocol(String Value) 対応表
        /// </summary>
        public static Dictionary<BrImageFileTransferProtocol,string> ImageFileTransferProtocolTable = new Dictionary<BrImageFileTransferProtocol, string>() {
                {BrImageFileTransferProtocol.UNKNOWN,""},
                {BrImageFileTransferProtocol.Smtp,"bdi:SMTP"},
                {BrImageFileTransferProtocol.Cifs,"bdi:CIFS"},
                {BrImageFileTransferProtocol.Ftp,"bdi:FTP"},
            };

        /// <summary>
        /// JpegQuality(Enum Name) to JpegQuality(String Value) 対応表
        /// </summary>
        public static Dictionary<BrJpegQuality,string> JpegQualityTable = new Dictionary<BrJpegQuality, string>() {
                {BrJpegQuality.UNKNOWN,""},
                {BrJpegQuality.Undefined,"bdi:Unknown"},
                {BrJpegQuality.High,"bdi:High"},
                {BrJpegQuality.Normal,"bdi:Normal"},
                {BrJpegQuality.Low,"bdi:Low"},
            };

        /// <summary>
        /// PageMediaSize(Enum Name) to PageMediaSize(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPageMediaSize,string> PageMediaSizeTable = new Dictionary<BrPageMediaSize, string>() {
                {BrPageMediaSize.UNKNOWN,""},
                {BrPageMediaSize.Auto,"psk:AutoSelect"},
                {BrPageMediaSize.BusinessCard,"psk:BusinessCard"},
                {BrPageMediaSize.A3,"psk:ISOA3"},
                {BrPageMediaSize.A4,"psk:ISOA4"},
                {BrPageMediaSize.A5,"psk:ISOA5"},
                {BrPageMediaSize.A6,"psk:ISOA6"},
                {BrPageMediaSize.B4,"psk:JISB4"},
                {BrPageMediaSize.B5,"psk:JISB5"},
                {BrPageMediaSize.B6,"psk:JISB6"},
                {BrPageMediaSize.Legal,"psk:NorthAmericaLegal"},
                {BrPageMediaSize.Letter,"psk:NorthAmericaLetter"},
                {BrPageMediaSize.Hagaki,"psk:JapanHagakiPostcard"},
                {BrPageMediaSize.Executive,"psk:NorthAmericaExecutive"},
                {BrPageMediaSize.Times4x6,"psk:NorthAmerica4x6"},
                {BrPageMediaSize.PhotoL,"psk:JapanLPhoto"},
                {BrPageMediaSize.Photo2L,"psk:Japan2LPhoto"},
                {BrPageMediaSize.Ledger,"psk:NorthAmerica11x17"},
            };

        /// <summary>
        /// PageOrientation(Enum Name) to PageOrientation(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPageOrientation,string> PageOrientationTable = new Dictionary<BrPageOrientation, string>() {
                {BrPageOrientation.UNKNOWN,""},
                {BrPageOrientation.Landscape,"psk:Landscape"},
                {BrPageOrientation.Portrait,"psk:Portrait"},
            };

        /// <summary>
        /// PageOutputColor(Enum Name) to PageOutputColor(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPageOutputColor,string> PageOutputColorTable = new Dictionary<BrPageOutputColor, string>() {
                {BrPageOutputColor.UNKNOWN,""},
                {BrPageOutputColor.Auto,"bdi:Automatic"},
                {BrPageOutputColor.Mono,"psk:Monochrome"},
                {BrPageOutputColor.Color,"psk:Color"},
                {BrPageOutputColor.Gray,"psk:Grayscale"},
            };

        /// <summary>
        /// PageOutputQuality(Enum Name) to PageOutputQuality(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPageOutputQuality,string> PageOutputQualityTable = new Dictionary<BrPageOutputQuality, string>() {
                {BrPageOutputQuality.UNKNOWN,""},
                {BrPageOutputQuality.Auto,"psk:Automatic"},
                {BrPageOutputQuality.Text,"psk:Text"},
                {BrPageOutputQuality.Photo,"psk:Photographic"},
            };

        /// <summary>
        /// PageResolution(Enum Name) to PageResolution(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPageResolution,string> PageResolutionTable = new Dictionary<BrPageResolution, string>() {
                {BrPageResolution.UNKNOWN,""},
                {BrPageResolution.Automatic,"bdi:Automatic"},
                {BrPageResolution.High,"bdi:High"},
                {BrPageResolution.Normal,"bdi:Normal"},
                {BrPageResolution.Low,"bdi:Low"},
                {BrPageResolution.Dpi100,"bdi:100"},
                {BrPageResolution.Dpi150,"bdi:150"},
                {BrPageResolution.Dpi200,"bdi:200"},
                {BrPageResolution.Dpi200x100,"bdi:200x100"},
                {BrPageResolution.Dpi300,"bdi:300"},
                {BrPageResolution.Dpi400,"bdi:400"},
                {BrPageResolution.Dpi600,"bdi:600"},
            };

        /// <summary>
        /// PhoenixFileType(Enum Name) to PhoenixFileType(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPhoenixFileType,string> PhoenixFileTypeTable = new Dictionary<BrPhoenixFileType, string>() {
                {BrPhoenixFileType.UNKNOWN,""},
                {BrPhoenixFileType.Undefined,"bdi:Unknown"},
                {BrPhoenixFileType.TIFF,"bdi:TIFF"},
                {BrPhoenixFileType.JPEG,"bdi:JPEG"},
                {BrPhoenixFileType.PDF,"bdi:PDF"},
                {BrPhoenixFileType.XPS,"bdi:XPS"},
            };

        /// <summary>
        /// XsQName(Enum Name) to XsQName(String Value) 対応表
        /// </summary>
        public static Dictionary<BrXsQName,string> XsQNameTable = new Dictionary<BrXsQName, string>() {
                {BrXsQName.UNKNOWN,""},
                {BrXsQName.Default,"psk:Default"},
                {BrXsQName.High,"psk:High"},
                {BrXsQName.Normal,"psk:Normal"},
                {BrXsQName.Draft,"psk:Draft"},
            };


        /// <summary>
        /// AuthMethod(Enum Name) to AuthMethod(String Value) 対応表
        /// </summary>
        public static Dictionary<BrAuthMethod, string> AuthMethodTable = new Dictionary<BrAuthMethod, string>() {
                {BrAuthMethod.UNKNOWN,""},
                {BrAuthMethod.Auto,"Auto"},
                {BrAuthMethod.Kerberos,"Kerberos"},
                {BrAuthMethod.NTLMv2,"NTLMv2"},
            };

        /// <summary>
        /// StsItemName(Enum Name) to StsItemName(String Value) 対応表
        /// </summary>
        public static Dictionary<BrStsItemName, string> StsItemNameTable = new Dictionary<BrStsItemName, string>() {
                {BrStsItemName.UNKNOWN,""},
                {BrStsItemName.prtAlertSeverityLevel,"prtAlertSeverityLevel"},
                {BrStsItemName.prtAlertTrainingLevel,"prtAlertTrainingLevel"},
                {BrStsItemName.prtAlertGroup,"prtAlertGroup"},
                {BrStsItemName.prtAlertGroupIndex,"prtAlertGroupIndex"},
                {BrStsItemName.prtAlertLocation,"prtAlertLocation"},
                {BrStsItemName.prtAlertCode,"prtAlertCode"},
            };

        /// <summary>
        /// ColorMode(Enum Name) to ColorMode(String Value) 対応表
        /// </summary>
        public static Dictionary<BrColorMode, string> ColorModeTable = new Dictionary<BrColorMode, string>() {
                {BrColorMode.UNKNOWN,""},
                {BrColorMode.Mono,"Mono"},
                {BrColorMode.Gray,"Gray"},
                {BrColorMode.Color,"Color"},
                {BrColorMode.Auto,"Auto"},
            };

        /// <summary>
        /// CopyQuality(Enum Name) to CopyQuality(String Value) 対応表
        /// </summary>
        public static Dictionary<BrCopyQuality, string> CopyQualityTable = new Dictionary<BrCopyQuality, string>() {
                {BrCopyQuality.UNKNOWN,""},
                {BrCopyQuality.Auto,"Auto"},
                {BrCopyQuality.Text,"Text"},
                {BrCopyQuality.Photo,"Photo"},
                {BrCopyQuality.Receipt,"Receipt"},
                {BrCopyQuality.Best,"Best"},
                {BrCopyQuality.Normal,"Normal"},
                {BrCopyQuality.Fast,"Fast"},
                {BrCopyQuality.Graph,"Graph"},
            };

        /// <summary>
        /// DocSize(Enum Name) to DocSize(String Value) 対応表
        /// </summary>
        public static Dictionary<BrDocSize, string> DocSizeTable = new Dictionary<BrDocSize, string>() {
                {BrDocSize.UNKNOWN,""},
                {BrDocSize.A3,"A3"},
                {BrDocSize.A4,"A4"},
                {BrDocSize.A5,"A5"},
                {BrDocSize.A6,"A6"},
                {BrDocSize.B4,"B4"},
                {BrDocSize.B5,"B5"},
                {BrDocSize.B6,"B6"},
                {BrDocSize.Legal,"Legal"},
                {BrDocSize.Letter,"Letter"},
                {BrDocSize.Hagaki,"Hagaki"},
                {BrDocSize.BusinessCard,"BusinessCard"},
                {BrDocSize.Executive,"Executive"},
                {BrDocSize.Times4x6,"4times6"},
                {BrDocSize.PhotoL,"PhotoL"},
                {BrDocSize.Photo2L,"Photo2L"},
                {BrDocSize.Ledger,"Ledger"},
            };
        /// <summary>
        /// FeedTray(Enum Name) to FeedTray(String Value) 対応表
        /// </summary>
        public static Dictionary<BrFeedTray, string> FeedTrayTable = new Dictionary<BrFeedTray, string>() {
                {BrFeedTray.UNKNOWN,""},
                {BrFeedTray.Auto,"Auto"},
                {BrFeedTray.Manual,"MP"},
                {BrFeedTray.Tray1,"T1"},
                {BrFeedTray.Tray2,"T2"},
                {BrFeedTray.Tray3,"T3"},
                {BrFeedTray.Tray4,"T4"},
                {BrFeedTray.Tray5,"T5"},
                {BrFeedTray.Tray6,"T6"},
                {BrFeedTray.Tray7,"T7"},
                {BrFeedTray.Tray8,"T8"},
            };

        /// <summary>
        /// FileType(Enum Name) to FileType(String Value) 対応表
        /// </summary>
        public static Dictionary<BrFileType, string> FileTypeTable = new Dictionary<BrFileType, string>() {
                {BrFileType.UNKNOWN,""},
                {BrFileType.TIFF,"TIFF"},
                {BrFileType.JPEG,"JPEG"},
                {BrFileType.PDF,"PDF"},
                {BrFileType.XPS,"XPS"},
            };

        /// <summary>
        /// Layout(Enum Name) to Layout(String Value) 対応表
        /// </summary>
        public static Dictionary<BrLayout, string> LayoutTable = new Dictionary<BrLayout, string>() {
                {BrLayout.UNKNOWN,""},
                {BrLayout.Normal,"Normal"},
                {BrLayout.Nup2in1,"2in1"},
                {BrLayout.Nup4in1,"4in1"},
                {BrLayout.Nup9in1,"9in1"},
                {BrLayout.Nup16in1,"16in1"},
                {BrLayout.Nup25in1,"25in1"},
                {BrLayout.Nup2in1ID,"2in1ID"},
                {BrLayout.Nup2in1IDLR,"2in1ID-LR"},
                {BrLayout.To2x1,"1to2x1"},
                {BrLayout.Poster1to2x1,"poster1to2x1"},
                {BrLayout.Poster1to2x2,"poster1to2x2"},
                {BrLayout.Poster1to3x3,"poster1to3x3"},
            };
        /// <summary>
        /// LayoutOrientation(Enum Name) to LayoutOrientation(String Value) 対応表
        /// </summary>
        public static Dictionary<BrLayoutOrientation, string> LayoutOrientationTable = new Dictionary<BrLayoutOrientation, string>() {
                {BrLayoutOrientation.UNKNOWN,""},
                {BrLayoutOrientation.Portrait,"Portrait"},
                {BrLayoutOrientation.Landscape,"Landscape"},
            };
        /// <summary>
        /// PaperSize(Enum Name) to PaperSize(String Value) 対応表
        /// </summary>
        public static Dictionary<ZenviNia, string> PaperSizeTable = new Dictionary<ZenviNia, string>() {
                {ZenviNia.UNKNOWN,""},
                {ZenviNia.A3,"A3"},
                {ZenviNia.A4,"A4"},
                {ZenviNia.A5,"A5"},
                {ZenviNia.A5L,"A5L"},
                {ZenviNia.A6,"A6"},
                {ZenviNia.B4,"B4"},
                {ZenviNia.B5,"B5"},
                {ZenviNia.B6,"B6"},
                {ZenviNia.Legal,"Legal"},
                {ZenviNia.Letter,"Letter"},
                {ZenviNia.Executive,"Executive"},
                {ZenviNia.In4x6,"4times6"},
                {ZenviNia.In5x7,"5times7"},
                {ZenviNia.PhotoL,"PhotoL"},
                {ZenviNia.Photo2L,"Photo2L"},
                {ZenviNia.Hagaki,"Hagaki"},
                {ZenviNia.Ledger,"Ledger"},
                {ZenviNia.Folio,"Folio"},
                {ZenviNia.MexicoLegal,"Mexico Legal"},
                {ZenviNia.IndiaLegal,"India Legal"},
            };
        /// <summary>
        /// PaperSizeScale(Enum Name) to PaperSizeScale(String Value) 対応表
        /// </summary>
        public static Dictionary<ZenviNiaScale, string> PaperSizeScaleTable = new Dictionary<ZenviNiaScale, string>() {
                {ZenviNiaScale.R198_4times6_to_A4,"198_4times6_to_A4"},
                {ZenviNiaScale.R186_4times6_to_Letter,"186_4times6_to_Letter"},
                {ZenviNiaScale.R141_A5_to_A4,"141_A5_to_A4"},
                {ZenviNiaScale.R100,"100"},
                {ZenviNiaScale.R97_Letter_to_A4,"97_Letter_to_A4"},
                {ZenviNiaScale.R93_A4_to_Letter,"93_A4_to_Letter"},
                {ZenviNiaScale.R83,"83"},
                {ZenviNiaScale.R69_A4_to_A5,"69_A4_to_A5"},
                {ZenviNiaScale.R47_A4_to_4times6,"47_A4_to_4times6"},
                {ZenviNiaScale.R46_Letter_to_4times6,"46_Letter_to_4times6"},
                {ZenviNiaScale.R240_PhotoL_to_A4,"240_PhotoL_to_A4"},
                {ZenviNiaScale.R204_Hagaki_to_A4,"204_Hagaki_to_A4"},
                {ZenviNiaScale.R141_A4_to_A3,"141_A4_to_A3"},
                {ZenviNiaScale.R130_Letter_to_Ledger,"130_Letter_to_Ledger"},
                {ZenviNiaScale.R123_A4_to_B4,"123_A4_to_B4"},
                {ZenviNiaScale.R123_A5_to_B5,"123_A5_to_B5"},
                {ZenviNiaScale.R115_B4_to_A3,"115_B4_to_A3"},
                {ZenviNiaScale.R115_B5_to_A4,"115_B5_to_A4"},
                {ZenviNiaScale.R113_PhotoL_to_Hagaki,"113_PhotoL_to_Hagaki"},
                {ZenviNiaScale.R104_Executive_to_Letter,"104_Executive_to_Letter"},
                {ZenviNiaScale.R86_A3_to_B4,"86_A3_to_B4"},
                {ZenviNiaScale.R86_A4_to_B5,"86_A4_to_B5"},
                {ZenviNiaScale.R85_Letter_to_Executive,"85_Letter_to_Executive"},
                {ZenviNiaScale.R83_Legal_to_A4,"83_Legal_to_A4"},
                {ZenviNiaScale.R81_B4_to_A4,"81_B4_to_A4"},
                {ZenviNiaScale.R81_B5_to_A5,"81_B5_to_A5"},
                {ZenviNiaScale.R78_Legal_to_Letter,"78_Legal_to_Letter"},
                {ZenviNiaScale.R78,"78"},
                {ZenviNiaScale.R69_A3_to_A4,"69_A3_to_A4"},
                {ZenviNiaScale.R69_B4_to_B5,"69_B4_to_B5"},
                {ZenviNiaScale.R64_Ledger_to_Letter,"64_Ledger_to_Letter"},
                {ZenviNiaScale.R46_A4_to_Hagaki,"46_A4_to_Hagaki"},
                {ZenviNiaScale.R40_A4_to_PhotoL,"40_A4_to_PhotoL"},
            };

        /// <summary>
        /// PaperType(Enum Name) to PaperType(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPaperType, string> PaperTypeTable = new Dictionary<BrPaperType, string>() {
                {BrPaperType.UNKNOWN,""},
                {BrPaperType.Plain,"Plain"},
                {BrPaperType.Inkjet,"Inkjet"},
                {BrPaperType.BP61,"BP61"},
                {BrPaperType.BP71,"BP71"},
                {BrPaperType.Thin,"Thin"},
                {BrPaperType.Recycled,"Recycled"},
                {BrPaperType.Other,"Other"},
            };

        /// <summary>
        /// PrintQuality(Enum Name) to PrintQuality(String Value) 対応表
        /// </summary>
        public static Dictionary<BrPrintQuality, string> PrintQualityTable = new Dictionary<BrPrintQuality, string>() {
                {BrPrintQuality.UNKNOWN,""},
                {BrPrintQuality.Normal,"Normal"},
                {BrPrintQuality.Photo,"Photo"},
                {BrPrintQuality.Text,"Text"},
                {BrPrintQuality.FinePhoto,"FinePhoto"},
                {BrPrintQuality.Fine,"Fine"},
                {BrPrintQuality.Auto,"Auto"},
            };

        /// <summary>
        /// RemoveBackgroundColor(Enum Name) to RemoveBackgroundColor(String Value) 対応表
        /// </summary>
        public static Dictionary<BrRemoveBackgroundColor, string> RemoveBackgroundColorTable = new Dictionary<BrRemoveBackgroundColor, string>() {
                {BrRemoveBackgroundColor.UNKNOWN,""},
                {BrRemoveBackgroundColor.Off,"Off"},
                {BrRemoveBackgroundColor.Low,"Low"},
                {BrRemoveBackgroundColor.Normal,"Normal"},
                {BrRemoveBackgroundColor.High,"High"},
            };

        /// <summary>
        /// RemoveBackgroundMono(Enum Name) to RemoveBackgroundMono(String Value) 対応表
        /// </summary>
        public static Dictionary<BrRemoveBackgroundMono, string> RemoveBackgroundMonoTable = new Dictionary<BrRemoveBackgroundMono, string>() {
                {BrRemoveBackgroundMono.UNKNOWN,""},
                {BrRemoveBackgroundMono.Off,"Off"},
                {BrRemoveBackgroundMono.Auto,"Auto"},
                {BrRemoveBackgroundMono.Low,"Low"},
                {BrRemoveBackgroundMono.Medium,"Medium"},
                {BrRemoveBackgroundMono.High,"High"},
            };

        /// <summary>
        /// Resolution(Enum Name) to Resolution(String Value) 対応表
        /// </summary>
        public static Dictionary<BrResolution, string> ResolutionTable = new Dictionary<BrResolution, string>() {
                {BrResolution.UNKNOWN,""},
                {BrResolution.High,"High"},
                {BrResolution.Normal,"Normal"},
                {BrResolution.Low,"Low"},
                {BrResolution.Dpi600,"600"},
                {BrResolution.Dpi400,"400"},
                {BrResolution.Dpi300,"300"},
                {BrResolution.Dpi200,"200"},
                {BrResolution.Dpi150,"150"},
                {BrResolution.Dpi100,"100"},
                {BrResolution.Dpi200x100,"200x100"},
                {BrResolution.Auto,"Auto"},
            };

        /// <summary>
        /// ScanTray(Enum Name) to ScanTray(String Value) 対応表
        /// </summary>
        public static Dictionary<BrScanTray, string> ScanTrayTable = new Dictionary<BrScanTray, string>() {
                {BrScanTray.UNKNOWN,""},
                {BrScanTray.Auto,"Auto"},
                {BrScanTray.FB,"FB"},
                {BrScanTray.ADF,"ADF"},
            };

        /// <summary>
        /// Selection3(Enum Name) to Selection3(String Value) 対応表
        /// </summary>
        public static Dictionary<BrSelection3, string> Selection3Table = new Dictionary<BrSelection3, string>() {
                {BrSelection3.UNKNOWN,""},
                {BrSelection3.High,"High"},
                {BrSelection3.Normal,"Normal"},
                {BrSelection3.Low,"Low"},
            };
        /// <summary>
        /// Selection5(Enum Name) to Selection5(String Value) 対応表
        /// </summary>
        public static Dictionary<BrSelection5, string> Selection5Table = new Dictionary<BrSelection5, string>() {
                {BrSelection5.UNKNOWN,""},
                {BrSelection5.Highest,"Highest"},
                {BrSelection5.Higher,"Higher"},
                {BrSelection5.Normal,"Normal"},
                {BrSelection5.Lower,"Lower"},
                {BrSelection5.Lowest,"Lowest"},
            };
        //****************************************************
        /// <summary>
        /// FileType –pdf constant
        /// </summary>
        private static string FILETYPE_PDF = "pdf";
        /// <summary>
        /// FileType -- pdf-a constant
        /// </summary>
        private static string FILETYPE_PDF_A = "pdf-a";
        /// <summary>
        /// FileType -- secure-pdf constant
        /// </summary>
        private static string FILETYPE_PDF_SECURE = "secure-pdf";
        /// <summary>
        /// FileType -- signed-pdf constant
        /// </summary>
        private static string FILETYPE_PDF_SIGNED = "signed-pdf";
        /// <summary>
        /// FileType –jpeg constant
        /// </summary>
        private static string FILETYPE_JPEG = "jpeg";
        /// <summary>
        /// FileType –tiff constant
        /// </summary>
        private static string FILETYPE_TIFF = "tiff";
        /// <summary>
        /// FileType –xps constant
        /// </summary>
        private static string FILETYPE_XPS = "xps";
        /// <summary>
        /// VcardFileType(Enum Name) to VcardFileType(String Value) 対応表
        /// </summary>
        public static Dictionary<BrVcardFileType, string> VcardFileTypeTable = new Dictionary<BrVcardFileType, string>() {
                {BrVcardFileType.UNKNOWN,""},
                {BrVcardFileType.Pdf,FILETYPE_PDF},
                {BrVcardFileType.PdfA,FILETYPE_PDF_A},
                {BrVcardFileType.SecurePdf,FILETYPE_PDF_SECURE},
                {BrVcardFileType.SignedPdf,FILETYPE_PDF_SIGNED},
                {BrVcardFileType.Jpeg,FILETYPE_JPEG},
                {BrVcardFileType.Tiff,FILETYPE_TIFF},
                {BrVcardFileType.Xps,FILETYPE_XPS},
            };

        /// <summary>
        /// ColorType –Mono constant
        /// </summary>
        private static string COLORTYPE_MONO = "mono";
        /// <summary>
        /// ColorType –Color constant
        /// </summary>
        private static string COLORTYPE_COLOR = "color";
        /// <summary>
        /// ColorType –Grayscale constant
        /// </summary>
        private static string COLORTYPE_GRAYSCALE = "grayscale";
        /// <summary>
        /// VcardColorType(Enum Name) to VcardColorType(String Value) 対応表
        /// </summary>
        public static Dictionary<BrVcardColorType, string> VcardColorTypeTable = new Dictionary<BrVcardColorType, string>() {
                {BrVcardColorType.UNKNOWN,""},
                {BrVcardColorType.Mono,COLORTYPE_MONO},
                {BrVcardColorType.GrayScale,COLORTYPE_GRAYSCALE},
                {BrVcardColorType.Color,COLORTYPE_COLOR},
            };

        #endregion
    }


}
