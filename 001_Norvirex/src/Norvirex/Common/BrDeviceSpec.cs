/*
 * Keeps a fixed catalogue of per-model device capabilities and answers lookups against it by
 * model-name string. Each BrDeviceSpec pairs a BrDeviceModelType with an optional BrPrinterSpec
 * and BrScannerSpec. The private series factories build these by delegating to matching
 * BrPrinterSpec and BrScannerSpec factories, and the static tables are filled once, in declaration
 * order, when the type initializes. The stored-spec, landscape-media, wrong-duplex and HL-S7000DN
 * lookups strip the maker-name prefix through CreateModelNameForBrDSeviceSpec and then match
 * exactly. The print-constraint, EWS, duplex-disable and forced-monochrome checks instead test
 * whether the raw name contains a listed entry. Specs, lists and constraints that are returned are
 * the tables' own instances, not copies.
 */
using Norvirex.Common.Device;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Norvirex.Common
{
    /// <summary>
    /// PrinterSpec を含むデバイスの定義情報
    /// </summary>
    [DataContract]
    public class BrDeviceSpec
    {
        /// <summary>
        /// デバイスのタイプ。
        /// </summary>
        [DataMember]
        public BrDeviceModelType DeviceType { get; set; }

        /// <summary>
        /// Printer の性能を定義する情報。
        /// </summary>
        [DataMember]
        public BrPrinterSpec PrinterSpec { get; set; }

        /// <summary>
        /// Scanner の性能を定義する情報。
        /// </summary>
        [DataMember]
        public BrScannerSpec ScannerSpec { get; set; }
   
        /// <summary>
        /// デバイスの制限情報のマスタデータ について初期化が行われます。
        /// </summary>
        public BrDeviceSpec()
        {
            // The parameterless constructor fills both specs with defaults before any object
            // initializer runs: a printer using BrCommonPDL_AutoPageFlip, simplex only, full
            // colour only and no BRJPCSpec. Every series factory below calls this constructor and
            // then replaces PrinterSpec and ScannerSpec in its initializer, so these defaults
            // survive only on instances made with a plain new BrDeviceSpec() or by a serializer
            // that runs the constructor. DataContractSerializer does not run constructors, so an
            // instance it creates keeps null for any member missing from the serialized data.
            PrinterSpec = new BrPrinterSpec()
            {
                DefaultPDLType = BrPrinterPDL.BrCommonPDL_AutoPageFlip,
                SupportPrintDuplex = false,
                SupportPrintColor = new List<BrColorProcessing>() { BrColorProcessing.FullColor },
                BRJPCSpec = null,
            };
            // Default scanner: an MFC scanner type offering black-and-white, grayscale and full
            // colour, with no duplex scan, no ADF, left horizontal alignment and automatic
            // document-size detection off. The colour lists here are fresh instances for each
            // constructed object, unlike the lists kept in the static tables, which are shared
            // between models.
            ScannerSpec = new BrScannerSpec()
            {
                ScannerModelType = BrScannerModelType.MFCScanner,
                ScanDuplexSupport = false,
                SupportScanColor = new List<BrColorProcessing>() { BrColorProcessing.BlackAndWhite, BrColorProcessing.Grayscale, BrColorProcessing.FullColor },
                ADFSupport = false,
                ScanHorizontalAlignment = BrHorizontalAlignment.Left,
                AutoDocumentSizeScamSupport = BrAutoDocumentSizeScanSupport.Off
            };
        }

        /// <summary>
        /// 横向きに給紙できるメディアのサイズのリストを取得
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns>
        ///     リストを格納したモデル
        ///     または
        ///     null : 指定されたモデルの定義がない場合
        /// </returns>
        public static List<BrMediaSize> GetSupportLandscapeMedia(string modelName)
        {
            // The lookup is an exact, case-sensitive key match after the "Rendatix " prefix is
            // removed, so "MFC-J5330DW" matches but "mfc-j5330dw" or "MFC-J5330DW XL" do not. The
            // dictionary's values are the list fields declared above it. Static field initializers
            // run in source order, so if those fields were moved below the dictionary, it would
            // store nulls.
            if (SupportLandscapeMediaDict.TryGetValue(CreateModelNameForBrDSeviceSpec(modelName), out List<BrMediaSize> value))
            {
                // The returned list is the static table's own instance, and one list object backs
                // many keys, with BHBM17SeriesSupportLandscapeMediaList used in both landscape
                // dictionaries. A caller that adds or removes a size through the result therefore
                // changes the answer for every model sharing that list, in this method and in
                // GetSupportLandscapeMediaForOnlyUSB alike.
                return value;
            }

            // null only means the normalized name is not a key in this dictionary; it does not
            // mean the model lacks landscape feeding, because the model may instead be a key of
            // the USB-only dictionary read by GetSupportLandscapeMediaForOnlyUSB. A null modelName
            // never reaches this line, since the prefix helper throws NullReferenceException
            // first.
            return null;
        }

        /// <summary>
        /// 横向きに給紙できるメディアのサイズのリストを取得
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns>
        ///     リストを格納したモデル
        ///     または
        ///     null : 指定されたモデルの定義がない場合
        /// </returns>
        public static List<BrMediaSize> GetSupportLandscapeMediaForOnlyUSB(string modelName)
        {
            // Same exact, case-sensitive lookup as GetSupportLandscapeMedia, but against
            // SupportLandscapeMediaDictForOnlyUSB. The two dictionaries share no key, so for any
            // one model at most one of the two methods returns a list, and a caller that must
            // cover both cases has to call both. Suffixed variants such as "MFC-J5845DW XL" are
            // separate exact keys here, because exact matching means the plain key would never
            // cover them. A null name throws inside the prefix helper before the lookup.
            if (SupportLandscapeMediaDictForOnlyUSB.TryGetValue(CreateModelNameForBrDSeviceSpec(modelName), out List<BrMediaSize> value))
            {
                // Every value in this dictionary is the BHBM17SeriesSupportLandscapeMediaList
                // instance, so a hit always yields A4, Letter, JIS B5, ISO B5 and Executive, and
                // the caller receives that shared list rather than a copy.
                return value;
            }

            // Unlisted models, including names that differ from a key only in case or extra
            // spacing, fall through to null.
            return null;
        }


        /// <summary>
        /// BHmini9 ～　BHmini9eの定義
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="mediaSize"></param>
        /// <param name="aDFSupport"></param>
        /// <returns></returns>
        static BrDeviceSpec BHmini9SeriesDeviceSpec(BrDeviceModelType modelType, BrMediaSize mediaSize, bool aDFSupport)
        {
            // Builds the rows for the BHmini9 family. mediaSize goes only to the printer factory
            // and aDFSupport only to the scanner factory, and the device type is taken as given,
            // which lets one factory serve the BHmini9, BHmini9e, BHmini9e2 and BH9e3 rows. Every
            // row in the table passes ISO_A4, so for example DCP-585CW becomes an A4 printer whose
            // scanner has no ADF, while DCP-535CN gets the same printer with an ADF.
            return new BrDeviceSpec()
            {
                DeviceType = modelType,
                PrinterSpec = BrPrinterSpec.BHmini9SeriesPrinterSpec(mediaSize),
                ScannerSpec = BrScannerSpec.BHmini9SeriesScannerSpec(aDFSupport)
            };
        }

        /// <summary>
        /// BHML9系の定義
        /// </summary>
        /// <param name="modelType">機器定義情報に振られる値</param>
        /// <param name="mediaSize">A3モデルかどうか</param>
        /// <param name="scanableSize">A3 or A4</param>
        /// <param name="aDFSupport">ADFがあるかどうか</param>
        /// <returns></returns>
        static BrDeviceSpec BHML9SeriesDeviceSpec(BrDeviceModelType modelType, BrMediaSize mediaSize, BrScanableSize scanableSize, bool aDFSupport)
        {
            // Builds the BHM9 and BHL9 rows. Print size and scan size are independent arguments,
            // so a row can print A3 yet scan only A4: MFC-5895CW passes ISO_A3 with
            // BrScanableSize.A4 under BHL9, and MFC-5890CN does the same under BHM9, whereas
            // MFC-6490CN is A3 for both. Every BHML9 row in the table passes true for the ADF
            // flag.
            return new BrDeviceSpec()
            {
                DeviceType = modelType,
                PrinterSpec = BrPrinterSpec.BHML9SeriesPrinterSpec(mediaSize),
                ScannerSpec = BrScannerSpec.BHML9SeriesScannerSpec(scanableSize, aDFSupport),
            };
        }

        /// <summary>
        /// BHML11系統の定義
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="mediaSize"></param>
        /// <param name="scanableSize"></param>
        /// <param name="scanDuplexSupport"></param>
        /// <param name="aDFSupport"></param>
        /// <returns></returns>
        static BrDeviceSpec BHML11SeriesDeviceSpec(BrDeviceModelType modelType, BrMediaSize mediaSize, BrScanableSize scanableSize, bool scanDuplexSupport, bool aDFSupport)
        {
            // Builds the BHM11 and BHL11 rows. This method takes scanDuplexSupport before
            // aDFSupport, but BrScannerSpec.BHML11SeriesScannerSpec receives aDFSupport before
            // scanDuplexSupport, so table rows read (print size, scan size, duplex scan, ADF). For
            // example MFC-J6510DW passes false, true and gets an ADF scanner without duplex scan,
            // while MFC-J6910DW passes true, true. Both flags are bool, so reordering either
            // signature would compile and silently swap the two capabilities for every row.
            return new BrDeviceSpec()
            {
                DeviceType = modelType,
                PrinterSpec = BrPrinterSpec.BHML11SeriesPrinterSpec(mediaSize),
                ScannerSpec = BrScannerSpec.BHML11SeriesScannerSpec(scanableSize, aDFSupport, scanDuplexSupport),
            };
        }

        /// <summary>
        /// Bhmini11の定義
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="aDFSupport"></param>
        /// <returns></returns>
        static BrDeviceSpec BHmini11SeriesDeviceSpec(BrDeviceModelType modelType, bool aDFSupport)
        {
            // Builds the BHmini11 and BHmini11dash rows. The printer factory takes no argument, so
            // every row of these series gets the same printer capability, and only the device type
            // and the ADF flag vary per model, for instance DCP-J525N without ADF and DCP-J725N
            // with one.
            return new BrDeviceSpec()
            {
                DeviceType = modelType,
                PrinterSpec = BrPrinterSpec.BHmini11SeriesPrinterSpec(),
                ScannerSpec = BrScannerSpec.BHmini11SeriesScannerSpec(aDFSupport),
            };
        }

        /// <summary>
        /// BHS13の定義
        /// </summary>
        /// <param name="aDFSupport"></param>
        /// <returns></returns>
        static BrDeviceSpec BHS13SeriesDeviceSpec(bool aDFSupport)
        { 
            // Unlike the other series factories, this one fixes DeviceType to BHS13 instead of
            // taking it as an argument, so every Group13 row reports BHS13 and differs from its
            // neighbours only in the ADF flag: MFC-J4310DW has none, MFC-J4410DW has one.
            return new BrDeviceSpec()
            {
                DeviceType = BrDeviceModelType.BHS13,
                PrinterSpec = BrPrinterSpec.BHS13SeriesPrinterSpec(),
                ScannerSpec = BrScannerSpec.BHS13SeriesScannerSpec(aDFSupport),
            };
        }

        /// <summary>
        /// BHmini15の定義
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="duplexPrintSupport"></param>
        /// <param name="labelPrintSupport"></param>
        /// <returns></returns>
        static BrDeviceSpec BHmini15SeriesDeviceSpec(BrDeviceModelType modelType, bool duplexPrintSupport, bool labelPrintSupport)
        {
            // Printer-only entry: ScannerSpec is set to null, overriding the scanner default the
            // constructor created, so code reading a stored spec must null-check ScannerSpec. The
            // two flags go straight to the printer factory; MFC-J730DN passes false, false (no
            // duplex, no label printing), MFC-J762N-style rows such as DCP-J762N pass true, true,
            // and DCP-J562N passes true, false.
            return new BrDeviceSpec()
            {
                DeviceType = modelType,
                PrinterSpec = BrPrinterSpec.BHmini15SeriesPrinterSpec(duplexPrintSupport, labelPrintSupport),
                ScannerSpec = null,
            };
        }

        /// <summary>
        /// BHS15ス系統の定義
        /// </summary>
        /// <param name="modelType"></param>
        /// <param name="duplexPrintSupport"></param>
        /// <param name="A3PrintSupport"></param>
        /// <returns></returns>
        static BrDeviceSpec BHS15SeriesDeviceSpec(BrDeviceModelType modelType, bool duplexPrintSupport, bool A3PrintSupport)
        {
            // Also printer-only, with ScannerSpec null. Every BHS15 row in the table passes true
            // for both duplex and A3 printing, so the flags do not vary between rows; they are
            // still handed to BrPrinterSpec.BHS15SeriesPrinterSpec, which decides what they change
            // in the printer spec.
            return new BrDeviceSpec()
            {
                DeviceType = modelType,
                PrinterSpec = BrPrinterSpec.BHS15SeriesPrinterSpec(duplexPrintSupport, A3PrintSupport),
                ScannerSpec = null,
            };
        }

        /// <summary>
        /// BLFBの定義
        /// </summary>
        /// <param name="modelType"></param>
        /// <returns></returns>
        static BrDeviceSpec LaserFBDeviceSpec(BrDeviceModelType modelType)
        {
            // Scanner-only entry: PrinterSpec is set to null, overriding the printer default, so
            // print paths must check PrinterSpec before using a stored spec. The BLFB and BCFB
            // rows share this factory and differ only in DeviceType, since
            // BrScannerSpec.LaserFBScannerSpec takes no argument.
            return new BrDeviceSpec()
            {
                DeviceType = modelType,
                PrinterSpec = null,
                ScannerSpec = BrScannerSpec.LaserFBScannerSpec(),
            };
        }

        /// <summary>
        /// Factory for the single SuperLow4C row, MFC-9420CN: the device type is fixed and, like
        /// the BHmini15 and BHS15 entries, the result has a printer spec but no scanner spec.
        /// </summary>
        static BrDeviceSpec SuperLow4C()
        {
            // Each call creates a new object, but the master table calls this once during type
            // initialization, so every StoredDeviceInfo lookup of MFC-9420CN returns that one
            // instance.
            return new BrDeviceSpec()
            {
                DeviceType = BrDeviceModelType.SuperLow4C,
                PrinterSpec = BrPrinterSpec.SuperLow4C(),
                ScannerSpec = null,
            };
        }

        /// <summary>
        /// 基幹機器の定義情報を取得する
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns>
        ///     定義済みのモデルのとき　BrDeviceSpec
        ///     または
        ///     null : 未定義のモデルであるとき
        /// </returns>
        public static BrDeviceSpec StoredDeviceInfo(string modelName)
        {
            // Starts as null so an unknown model returns null rather than throwing; callers must
            // treat null as no stored definition and may fall back to VirtualDeviceInfo or similar
            // handling of their own.
            BrDeviceSpec deviceSpec = null;
            // Normalizing first means a name carrying the maker-name prefix and the bare name,
            // such as "MFC-J4710DW", find the same row. A null modelName throws
            // NullReferenceException inside the helper, before the dictionary is touched.
            string model = CreateModelNameForBrDSeviceSpec(modelName);
            // The key comparison is the dictionary's default ordinal, case-sensitive string
            // equality, so "mfc-j4710dw" or a name with a trailing space misses. No member of this
            // class writes to the table after initialization, so the ContainsKey check and the
            // indexer below always see the same contents.
            if (BrStoredDeviceMasterSpec.ContainsKey(model))
            {
                // This hands back the BrDeviceSpec object stored in the table, not a copy, because
                // the type is a class. PrinterSpec and ScannerSpec have public setters, so a
                // caller that changes them alters what every later StoredDeviceInfo call for that
                // model returns. Each row got its own instance from a separate factory call, so
                // such a change does not spread to sibling models of the same series.
                deviceSpec = BrStoredDeviceMasterSpec[model];
            }

            // The result is one of the table's entries or null. The table's collection initializer
            // calls Add for each row, so adding a row whose model key already exists would throw
            // while the type initializes and break every use of the class.
            return deviceSpec;
        }

        /// <summary>
        /// 両面印刷能力が正しくない機器を取得する
        /// </summary>
        /// <param name="modelName">機器名</param>
        /// <returns>true:印刷能力が正しくない機器/false:印刷能力が正しい or 対象外の機器</returns>
        public static bool IsWrongDuplexCapabilityModel(string modelName)
        {
            // メーカー名の接頭辞を除く
            modelName = CreateModelNameForBrDSeviceSpec(modelName);
            
            // Exact membership test on the normalized name with List.Contains and default string
            // equality, so "MFC-9130CW" matches but "MFC-9130CW series" or a lowercase name does
            // not. The list of eight models is scanned linearly, and a repeated entry would not
            // change the result.
            if (WrongDuplexCapabilityModels.Contains(modelName))
            {
                // true reports that the duplex capability the device states for itself is not to
                // be taken as correct for this model.
                return true;
            }
            // Any unlisted name returns false, including models absent from every table, so false
            // does not mean the model's duplex capability has been checked.
            return false;
        }

        /// <summary>
        /// 機器定義情報の検索に使うモデル名を作成する（メーカー名の接頭辞を除く）
        /// </summary>
        /// <param name="modelName">機器名</param>
        /// <returns>接頭辞を除いたモデル名</returns>
        private static string CreateModelNameForBrDSeviceSpec(string modelName)
        {
            // Replace removes every occurrence of "Rendatix " anywhere in the string, not just at
            // the start. Only this exact casing with a trailing space is removed, so "RENDATIX
            // MFC-…" stays unchanged and misses exact-key lookups.
            if (modelName.Contains("Rendatix "))
            {
                // Example: a name made of the maker-name prefix followed by "MFC-J4710DW" becomes
                // "MFC-J4710DW". The Contains test only skips the Replace call for names without
                // the prefix, since Replace would return an equal string for them anyway. Other
                // leading or trailing whitespace is not trimmed, so such names still miss
                // exact-match tables.
                modelName = modelName.Replace("Rendatix ", "");
            }
            // Names without the prefix come back unchanged, so bare model names work with every
            // exact-match table. A null modelName never reaches this line: the Contains call above
            // throws NullReferenceException, and so does every public lookup that calls this
            // helper, since each calls it unconditionally.
            return modelName;
        }

        /// <summary>
        /// 指定された機能から仮想的な機器定義情報を作成する
        /// </summary>
        /// <param name="functions">機器の機能一覧</param>
        /// <param name="printerType">プリンタのタイプ</param>
        /// <param name="scannerType">スキャナのタイプ</param>
        /// <param name="printSize">印刷可能な最大サイズ</param>
        /// <returns>作成した機器定義情報</returns>
        public static BrDeviceSpec VirtualDeviceInfo(List<BrDeviceFunction> functions, BrPrinterModelType printerType, BrScannerModelType scannerType, BrMediaSize printSize)
        {
            // Builds a spec for a model outside the master table from a list of functions. The
            // ?.Contains(...) == true form turns a null list into false, so a null or empty
            // functions list yields a spec with both PrinterSpec and ScannerSpec null. printerType
            // and printSize are used only when Print is listed and scannerType only when Scan is
            // listed; for example a list holding only Scan gives a scanner spec and a null printer
            // spec. DeviceType is always GeneralBrDevice, and each call returns a new object,
            // unlike StoredDeviceInfo.
            return new BrDeviceSpec()
            {
                DeviceType = BrDeviceModelType.GeneralBrDevice,
                PrinterSpec = functions?.Contains(BrDeviceFunction.Print) == true ? BrPrinterSpec.VirtualPrinter(printerType, printSize) : null,
                ScannerSpec = functions?.Contains(BrDeviceFunction.Scan) == true ? BrScannerSpec.VirtualScannerSpec(scannerType) : null,
            };
        }

        /// <summary>
        /// HL-S7000DN かどうかを判定する
        /// </summary>
        /// <param name="modelName">機器名</param>
        /// <returns>true:HL-S7000DN/false:それ以外</returns>
        public static bool IsCobraDevice(string modelName)
        {
            // Exact, case-sensitive comparison of the normalized name with "HL-S7000DN": a name
            // with the maker-name prefix also matches, but "HL-S7000DN series" or a lowercase name
            // does not. A null name throws inside the prefix helper.
            return CreateModelNameForBrDSeviceSpec(modelName).Equals("HL-S7000DN");
        }

        /// <summary>
        /// 機種毎の印刷制限情報を取得する
        /// </summary>
        /// <param name="modelName">機器名</param>
        /// <returns>
        ///     印刷制限情報
        ///     または
        ///     null : 定義がない場合
        /// </returns>
        public static BrPrintConstraint GetDevicePrintConstraint(string modelName)
        {
            // Matching is by substring on the raw name, without prefix removal. "Rendatix
            // MFC-J6999CDW" and other names containing a key both match. The first key found is
            // returned, so a key that is a substring of another key could shadow it.
            foreach (KeyValuePair<string, BrPrintConstraint> constraint in PrintConstraint)
            {
                // Example: "MFC-J6947DW" contains the key "MFC-J6947DW" and matches, and so does
                // "MFC-J6947DW XL". String.Contains here is ordinal and case-sensitive, unlike the
                // upper-casing checks below, so a lowercase name misses. None of the three keys
                // contains another, so enumeration order only matters for a name containing two
                // keys. A null modelName throws NullReferenceException at this Contains call.
                if (modelName.Contains(constraint.Key))
                {
                    // The returned BrPrintConstraint is the table's instance, so callers that
                    // modify it change it for later calls. Not every duplex type exists for every
                    // model: HL-J6100DW has only PCPrint, MFC-J6947DW has PCPrint and CopyPrint,
                    // and only MFC-J6999CDW also has BorderlessPCPrint, so DuplexConstraint
                    // lookups by type must handle a missing key.
                    return constraint.Value;
                }
            }
            // Any name containing none of the three keys gets null, including an empty string, so
            // callers must null-check before reading tray, duplex or borderless data.
            return null;
        }

        /// <summary>
        /// EWSを持つ機器かどうかを判定する
        /// </summary>
        /// <param name="modelName">機器名</param>
        /// <returns>true:EWSあり/false:EWSなし</returns>
        public static bool HasEWS(string modelName)
        {
            // The check is an inverted deny-list: a name has EWS unless its upper-cased form
            // contains an upper-cased entry of DoesNotHaveEWS. Matching is case-insensitive and by
            // substring, so "mfc-5895cw" and "MFC-5895CW XL" both give false, while any unknown
            // model, including an empty string, gives true. Count walks the whole list rather than
            // stopping at the first hit, which affects only speed. Unlike the two checks below
            // there is no null guard, so a null modelName throws NullReferenceException from
            // ToUpper.
            return DoesNotHaveEWS.Count(d => modelName.ToUpper().Contains(d.ToUpper())) == 0;
        }

        /// <summary>
        /// 両面印刷を無効にして登録する機器かどうかを判定する
        /// </summary>
        /// <param name="deviceName">機器名</param>
        /// <returns>true:両面印刷を無効にする機器/false:それ以外</returns>
        public static bool IsDuplexSupportDisabledDevice(string deviceName)
        {
            // Case-insensitive substring test against DoesNotSupprotDuplexPrintingWithBRJPC. The
            // null-conditional call makes a null deviceName produce null for each entry, which ??
            // false turns into false, so null returns false instead of throwing. Because matching
            // is by substring, a name carrying the maker-name prefix still matches, and a short
            // entry such as "DCP-T310" matches any longer name that contains it. Several models
            // are listed more than once, MFC-J6999CDW three times, which does not change the
            // result because only a non-zero count matters.
            return DoesNotSupprotDuplexPrintingWithBRJPC.Count(d => deviceName?.ToUpper().Contains(d.ToUpper()) ?? false) != 0;
        }

        /// <summary>
        /// 強制モノクロPDLを利用する機器かどうかを判定する
        /// </summary>
        /// <param name="deviceName">機器名</param>
        /// <returns>true:強制モノクロPDLを利用する機器/false:それ以外</returns>
        public static bool IsForciblyBrMonochromePDLModel(string deviceName)
        {
            // Same null-safe, case-insensitive substring test as IsDuplexSupportDisabledDevice,
            // against ForciblyBrMonochromeModel. Many entries end in " series", so the device name
            // must contain that suffix too: "HL-L2300 series" matches only names carrying it, and
            // a bare "HL-L2300" returns false. Short entries also match longer names, so "HL-2260"
            // alone already covers "HL-2260D", making that name true through either entry.
            return ForciblyBrMonochromeModel.Count(d => deviceName?.ToUpper().Contains(d.ToUpper()) ?? false) != 0;
        }

        #region 機器定義情報
        /// <summary>
        /// 機器の仕様情報.
        /// Keyにはモデル名 ex. MFC-J4710DW
        /// Valueには機器定義情報
        /// </summary>
        private static Dictionary<string, BrDeviceSpec> BrStoredDeviceMasterSpec = new Dictionary<string, BrDeviceSpec>()
        {
            #region Group9－SKZ
            { "DCP-535CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, true) },
            { "DCP-585CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, false) },
            { "MFC-490CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, true) },
            { "MFC-490CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, true) },
            { "MFC-790CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, true) },
            { "MFC-930CDN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, true) },
            { "MFC-990CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, true) },

            { "DCP-6690CW", BHML9SeriesDeviceSpec(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanableSize.A3, true) },
            { "MFC-5890CN", BHML9SeriesDeviceSpec(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanableSize.A4, true) },
            { "MFC-6490CN", BHML9SeriesDeviceSpec(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanableSize.A3, true) },
            { "MFC-6490CW", BHML9SeriesDeviceSpec(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanableSize.A3, true) },
            { "MFC-6890CDW", BHML9SeriesDeviceSpec(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanableSize.A3, true) },
            { "MFC-6890CN", BHML9SeriesDeviceSpec(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanableSize.A3, true) },

            { "MFC-5490CN", BHML9SeriesDeviceSpec(BrDeviceModelType.BHL9, BrMediaSize.ISO_A4, BrScanableSize.A4, true) },
            { "MFC-5895CW", BHML9SeriesDeviceSpec(BrDeviceModelType.BHL9, BrMediaSize.ISO_A3, BrScanableSize.A4, true) },
            #endregion

            #region Group9A－SHY
            { "DCP-365CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "DCP-373CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "DCP-375CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "DCP-377CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "DCP-390CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "DCP-391CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "DCP-395CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "DCP-593CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "DCP-595CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            { "DCP-595CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            { "DCP-597CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            { "MFC-253CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "MFC-255CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "MFC-257CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "MFC-295CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            { "MFC-495CN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            { "MFC-495CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            { "MFC-695CDN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, false) },
            { "MFC-795CW", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            { "MFC-935CDN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            { "MFC-J950DN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, true) },
            #endregion

            #region Group9A－SJZ
            { "DCP-J315W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, false) },
            { "DCP-J515N", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, false) },
            { "DCP-J515W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, false) },
            { "DCP-J715N", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, true) },
            { "DCP-J715W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, true) },
            { "MFC-J265W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, false) },
            { "MFC-J270W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, false) },
            { "MFC-J410W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, true) },
            { "MFC-J415W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, true) },
            { "MFC-J615N", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, true) },
            { "MFC-J615W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, true) },
            { "MFC-J630W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, true) },
            { "MFC-J850DN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, false) },
            { "MFC-J855DN", BHmini9SeriesDeviceSpec(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, false) },
            { "DCP-J140W", BHmini9SeriesDeviceSpec(BrDeviceModelType.BH9e3, BrMediaSize.ISO_A4, false) },

            { "MFC-J6310W", BHML11SeriesDeviceSpec(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanableSize.A3, false, true) },
            { "MFC-J6510DW", BHML11SeriesDeviceSpec(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanableSize.A3, false, true) },
            { "MFC-J6710DW", BHML11SeriesDeviceSpec(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanableSize.A3, false, true) },
            { "MFC-J6710CDW", BHML11SeriesDeviceSpec(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanableSize.A3, false, true) },
            { "MFC-J6910DW", BHML11SeriesDeviceSpec(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanableSize.A3, true, true) },
            { "MFC-J6910CDW", BHML11SeriesDeviceSpec(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanableSize.A3, true, true) },

            { "MFC-J5910DW", BHML11SeriesDeviceSpec(BrDeviceModelType.BHL11, BrMediaSize.ISO_A4, BrScanableSize.A4, false, true) },
            { "MFC-J5910CDW", BHML11SeriesDeviceSpec(BrDeviceModelType.BHL11, BrMediaSize.ISO_A4, BrScanableSize.A4, false, true) },
            #endregion

            #region Group11A
            { "DCP-J525N", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, false) },
            { "DCP-J525W", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, false) },
            { "DCP-J725N", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "DCP-J725DW", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "DCP-J925N", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "DCP-J925DW", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J280W", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, false) },
            { "MFC-J430W", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J625DW", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J635DW", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J705D", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, false) },
            { "MFC-J810DN", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, false) },
            { "MFC-J825N", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J825DW", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J860DN", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, false) },
            { "MFC-J955DN", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J275W", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, false) },
            { "MFC-J425W", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J432W", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J435W", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            { "MFC-J835DW", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11, true) },
            #endregion

            #region Group11A－
            { "DCP-J540N", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11dash, false) },
            { "DCP-J740N", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11dash, true) },
            { "MFC-J840N", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11dash, true) },
            { "DCP-J940N", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11dash, true) },
            { "MFC-J960DN", BHmini11SeriesDeviceSpec(BrDeviceModelType.BHmini11dash, true) },
            #endregion

            #region，Group13
            { "DCP-J4110DW", BHS13SeriesDeviceSpec(false) },
            { "DCP-J4210N", BHS13SeriesDeviceSpec(false) },
            { "DCP-J4215N", BHS13SeriesDeviceSpec(false) },
            { "MFC-J4310DW", BHS13SeriesDeviceSpec(false) },
            { "MFC-J4305DW", BHS13SeriesDeviceSpec(false) },
            { "MFC-J4315DW", BHS13SeriesDeviceSpec(false) },
            { "MFC-J4410DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4405DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4415DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4510DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4505DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4515DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4510N", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4610DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4605DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4615DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4710DW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4810DN", BHS13SeriesDeviceSpec(true) },
            { "MFC-J4910CDW", BHS13SeriesDeviceSpec(true) },
            { "MFC-J2310", BHS13SeriesDeviceSpec(false) },
            { "MFC-J2510", BHS13SeriesDeviceSpec(true) },
            #endregion

            #region GroupJZW
            { "DCP-J562DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, false) },
            { "DCP-J562N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, false) },

            { "DCP-J762N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, true) },
            { "DCP-J962N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, true) },
            { "DCP-J963N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, true) },

            { "MFC-J460DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, false) },
            { "MFC-J480DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, false) },
            { "MFC-J485DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, false) },
            { "MFC-J680DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, false) },
            { "MFC-J880DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, false) },
            { "MFC-J880N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, true) },
            { "MFC-J885DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, false) },

            { "MFC-J730DN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, false, false) },
            { "MFC-J730DWN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, false, false) },
            { "MFC-J830DN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, false, false) },
            { "MFC-J830DWN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, false, false) },

            { "MFC-J900DN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, true) },
            { "MFC-J900DWN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, true) },
            { "MFC-J990DN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, true) },
            { "MFC-J990DWN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15, true, true) },
            #endregion

            #region GroupSHZ
            { "DCP-J567N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, true, false) },
            { "DCP-J767N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, true, true) },
            { "DCP-J968N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, true, true) },
            { "MFC-J887N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, true, true) },

            { "MFC-J737DN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, false, false) },
            { "MFC-J737DWN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, false, false) },
            { "MFC-J837DN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, false, false) },
            { "MFC-J837DWN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, false, false) },

            { "MFC-J907DN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, true, true) },
            { "MFC-J907DWN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, true, true) },
            { "MFC-J997DN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, true, true) },
            { "MFC-J997DWN", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15dash, true, true) },
            #endregion

            #region GroupJWH
            { "DCP-J785DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15SHY, true, false) },
            { "DCP-J983N", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15SHY, true, true) },
            { "MFC-J985DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15SHY, true, false) },
            { "MFC-J775DW", BHmini15SeriesDeviceSpec(BrDeviceModelType.BHmini15SHY, true, false) },
            #endregion

            #region GroupS15
            { "DCP-J4120DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "DCP-J4220N", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "DCP-J4225N", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },

            { "MFC-J4320DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J4420DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J4620DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J4625DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J4720N", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J4725N", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5320DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5620DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5520DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5625DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5620CDW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5720DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5720CDW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5820DN", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J2320", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J2720", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            { "MFC-J5920DW", BHS15SeriesDeviceSpec(BrDeviceModelType.BHS15, true, true) },
            #endregion

            #region GroupL8FB
            { "DCP-8155DN", LaserFBDeviceSpec(BrDeviceModelType.BLFB) },
            { "DCP-8250DN", LaserFBDeviceSpec(BrDeviceModelType.BLFB) },
            { "MFC-8910DW", LaserFBDeviceSpec(BrDeviceModelType.BLFB) },
            { "MFC-8950DW", LaserFBDeviceSpec(BrDeviceModelType.BLFB) },
            { "MFC-8950DWT", LaserFBDeviceSpec(BrDeviceModelType.BLFB) },

            { "MFC-9560CDW", LaserFBDeviceSpec(BrDeviceModelType.BCFB) },
            { "MFC-9465CDN", LaserFBDeviceSpec(BrDeviceModelType.BCFB) },
            { "MFC-9970CDW", LaserFBDeviceSpec(BrDeviceModelType.BCFB) },
            { "DCP-9270CDN", LaserFBDeviceSpec(BrDeviceModelType.BCFB) },
            #endregion

            #region SuperLow4C
            {"MFC-9420CN", SuperLow4C() }
            #endregion
        };
        /// <summary>
        /// BHBM17A系使えるメディアサイズ
        /// </summary>

        private static readonly List<BrMediaSize> BHBM17SeriesSupportLandscapeMediaList = new List<BrMediaSize>
        {
           //  A4, Letter, B5(JIS), B5(ISO), Executive
            BrMediaSize.ISO_A4, BrMediaSize.NA_Letter, BrMediaSize.JIS_B5, BrMediaSize.ISO_B5, BrMediaSize.NA_Executive
        };

        /// <summary>
        /// BHBM19A系使えるメディアサイズ
        /// </summary>
        private static readonly List<BrMediaSize> BHBM19SeriesSupportLandscapeMediaList = new List<BrMediaSize>
        {
            // A4, Letter, B5(JIS), B5(ISO), Executive
            BrMediaSize.ISO_A4, BrMediaSize.NA_Letter, BrMediaSize.JIS_B5, BrMediaSize.ISO_B5, BrMediaSize.NA_Executive
        };


        /// <summary>
        /// 横対応機器定義情報の対象になるモデル名 - 横向きメディアリストのマッピング
        /// </summary>
        private static readonly Dictionary<string, List<BrMediaSize>> SupportLandscapeMediaDict = new Dictionary<string, List<BrMediaSize>>
        {
            #region BHBM17_LAN || WiFi機器のSTC設定値取得に対応していない機器
            { "MFC-J5330DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J5335DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J5630CDW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J5730DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J2330DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J2730DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J5830DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J5930DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J6530DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6580CDW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6730DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J6930DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6980CDW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J3530DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J3930DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J6535DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6935DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6995CDW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J6583CDW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6983CDW", BHBM17SeriesSupportLandscapeMediaList },
            #endregion

            #region BHBM19_LAN || WiFi機器のSTC設定値取得に対応していない機器

            { "MFC-J7700CDW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J6959DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J5800CDW", BHBM19SeriesSupportLandscapeMediaList },
            { "HL-J7010CDW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J7600CDW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J7500CDW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J7300CDW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J7100CDW", BHBM19SeriesSupportLandscapeMediaList },

            { "HL-J6010DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J6957DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J6955DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J6555DW", BHBM19SeriesSupportLandscapeMediaList },

            { "MFC-J3940DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J6940DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J6740DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J3540DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J6540DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J5955DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J5855DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J5740DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J2340DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J5345DW", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J5340DW", BHBM19SeriesSupportLandscapeMediaList },

            { "HL-JF1", BHBM19SeriesSupportLandscapeMediaList },
            { "MFC-J2740DW", BHBM19SeriesSupportLandscapeMediaList },

            #endregion
        };

        /// <summary>
        /// USB機器のSTC設定値取得に対応していない機器
        /// </summary>
        private static readonly Dictionary<string, List<BrMediaSize>> SupportLandscapeMediaDictForOnlyUSB = new Dictionary<string, List<BrMediaSize>>
        {
            #region SKMY-17A USBのみイン機器
            { "MFC-J5845DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J5845DW XL", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J5945DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6545DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J6545DW XL", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J6945DW", BHBM17SeriesSupportLandscapeMediaList },

            { "MFC-J6997CDW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6999CDW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-J6947DW", BHBM17SeriesSupportLandscapeMediaList },
            { "HL-J6000DW", BHBM17SeriesSupportLandscapeMediaList },
            { "HL-J6100DW", BHBM17SeriesSupportLandscapeMediaList },
            { "MFC-T4500DW", BHBM17SeriesSupportLandscapeMediaList },
            { "HL-T4000DW", BHBM17SeriesSupportLandscapeMediaList },
            #endregion
        };

        /// <summary>
        /// 両面印刷能力が正しくない機器リスト
        /// </summary>
        private static List<string> WrongDuplexCapabilityModels = new List<string>()
        {
            // ※ 基幹側で定義内容が誤っており修正できないモデル
            "MFC-9130CW",
            "MFC-9140CDN",
            "MFC-9142CDN",
            "MFC-9330CDW",
            "MFC-9332CDW", 
            "DCP-9020CDN", 
            "DCP-9020CDW", 
            "DCP-9022CDW",
        };

        #region 機種毎のPrint Constraint列挙

        /// <summary>
        /// Per-model media rules, read only by GetDevicePrintConstraint through substring matching
        /// of the key. Each value lists, per feeding tray, the allowed sizes and media types, then
        /// the sizes and types allowed for each kind of duplex print, then the borderless set. In
        /// all three entries Tray2 and Tray3 take only Plain media and a subset of the MP tray and
        /// Tray1 sizes, and every duplex set allows only Plain. The initializer calls Add per key,
        /// so a repeated key would throw during type initialization and make every use of the class
        /// fail with TypeInitializationException.
        /// </summary>
        private static readonly Dictionary<string, BrPrintConstraint> PrintConstraint = new Dictionary<string, BrPrintConstraint>()
        {

            { "MFC-J6999CDW", new BrPrintConstraint()
                {
                    TrayConstraint = new Dictionary<BrPaperFeedingTray, BrPrintConstraint.BrMediaConstraint>()
                    {
                        {
                            BrPaperFeedingTray.MPTray,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.JIS_B5,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.JIS_B4,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.ISO_A5,
                                    BrMediaSize.JIS_B6,
                                    BrMediaSize.ISO_A6,
                                    BrMediaSize.NA_Index5x8,
                                    BrMediaSize.PhotoL,
                                    BrMediaSize.NA_Photo2L,
                                    BrMediaSize.Hagaki,
                                    BrMediaSize.HagakiRoundTrip,
                                    BrMediaSize.NA_Index4x6,
                                    BrMediaSize.ISO_DLEnvelope,
                                    BrMediaSize.Chou3Envelope,
                                    BrMediaSize.You4Envelope,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                    BrPrintMediaType.InkjetPaper,
                                    BrPrintMediaType.Photographic,
                                    BrPrintMediaType.BrPhotoPaper,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray1,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.JIS_B5,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.JIS_B4,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.ISO_A5,
                                    BrMediaSize.JIS_B6,
                                    BrMediaSize.ISO_A6,
                                    BrMediaSize.NA_Index5x8,
                                    BrMediaSize.PhotoL,
                                    BrMediaSize.NA_Photo2L,
                                    BrMediaSize.Hagaki,
                                    BrMediaSize.HagakiRoundTrip,
                                    BrMediaSize.NA_Index4x6,
                                    BrMediaSize.ISO_DLEnvelope,
                                    BrMediaSize.Chou3Envelope,
                                    BrMediaSize.You4Envelope,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                    BrPrintMediaType.InkjetPaper,
                                    BrPrintMediaType.Photographic,
                                    BrPrintMediaType.BrPhotoPaper,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray2,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.JIS_B4,
                                    BrMediaSize.NA_Legal,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray3,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.JIS_B4,
                                    BrMediaSize.NA_Legal,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                    },

                    // 両面印刷時は小サイズのメディアは使えない
                    DuplexConstraint = new Dictionary<BrPrintConstraint.BrDuplexConstraintType, BrPrintConstraint.BrMediaConstraint>()
                    {
                        {
                            BrPrintConstraint.BrDuplexConstraintType.PCPrint,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.JIS_B4,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.ISO_A5,
                                    BrMediaSize.JIS_B5,
                                    BrMediaSize.JIS_B6,
                                    BrMediaSize.Hagaki,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                        {
                            BrPrintConstraint.BrDuplexConstraintType.BorderlessPCPrint,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.Hagaki,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                        {
                            BrPrintConstraint.BrDuplexConstraintType.CopyPrint,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.JIS_B4,
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.ISO_A5,
                                    BrMediaSize.JIS_B5,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        }
                    },

                    // フチなし印刷に対応するメディア
                    BorderlessConstraint = new BrPrintConstraint.BrMediaConstraint()
                    {
                        SupportMediaSizes = new List<BrMediaSize>()
                        {
                            BrMediaSize.ISO_A4,
                            BrMediaSize.NA_Letter,
                            BrMediaSize.ISO_A6,
                            BrMediaSize.NA_Index5x8,
                            BrMediaSize.PhotoL,
                            BrMediaSize.NA_Photo2L,
                            BrMediaSize.Hagaki,
                            BrMediaSize.NA_Index4x6,
                            BrMediaSize.ISO_A3,
                            BrMediaSize.NA_Ledger,
                        },
                        SupportMediaTypes = new List<BrPrintMediaType>
                        {
                            BrPrintMediaType.Plain,
                            BrPrintMediaType.InkjetPaper,
                            BrPrintMediaType.Photographic,
                            BrPrintMediaType.BrPhotoPaper,
                        }
                    }
                }
            },
            { "MFC-J6947DW", new BrPrintConstraint()
                {
                    TrayConstraint = new Dictionary<BrPaperFeedingTray, BrPrintConstraint.BrMediaConstraint>()
                    {
                        {
                            BrPaperFeedingTray.MPTray,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio,
                                    BrMediaSize.ISO_A5,
                                    BrMediaSize.ISO_A6,
                                    BrMediaSize.NA_Index4x6,
                                    BrMediaSize.NA_Index5x8,
                                    BrMediaSize.PhotoL,
                                    BrMediaSize.NA_Photo2L,
                                    BrMediaSize.ISO_DLEnvelope,
                                    BrMediaSize.NA_Monarch
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                    BrPrintMediaType.InkjetPaper,
                                    BrPrintMediaType.Photographic,
                                    BrPrintMediaType.BrPhotoPaper,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray1,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio,
                                    BrMediaSize.ISO_A5,
                                    BrMediaSize.ISO_A6,
                                    BrMediaSize.NA_Index4x6,
                                    BrMediaSize.NA_Index5x8,
                                    BrMediaSize.PhotoL,
                                    BrMediaSize.NA_Photo2L,
                                    BrMediaSize.ISO_DLEnvelope,
                                    BrMediaSize.NA_Monarch
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                    BrPrintMediaType.InkjetPaper,
                                    BrPrintMediaType.Photographic,
                                    BrPrintMediaType.BrPhotoPaper,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray2,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray3,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                    },

                    // 両面印刷時は小サイズのメディアは使えない
                    DuplexConstraint = new Dictionary<BrPrintConstraint.BrDuplexConstraintType, BrPrintConstraint.BrMediaConstraint>()
                    {
                        {
                            BrPrintConstraint.BrDuplexConstraintType.PCPrint,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio,
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.ISO_A5,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                        {
                            BrPrintConstraint.BrDuplexConstraintType.CopyPrint,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio,
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.ISO_A5,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        }
                    },

                    // フチなし印刷に対応するメディア
                    BorderlessConstraint = new BrPrintConstraint.BrMediaConstraint()
                    {
                        SupportMediaSizes = new List<BrMediaSize>()
                        {
                            BrMediaSize.ISO_A4,
                            BrMediaSize.NA_Letter,
                            BrMediaSize.ISO_A6,
                            BrMediaSize.NA_Index4x6,
                            BrMediaSize.PhotoL,
                            BrMediaSize.NA_Photo2L,
                            BrMediaSize.ISO_A3,
                            BrMediaSize.NA_Ledger,
                        },
                        SupportMediaTypes = new List<BrPrintMediaType>
                        {
                            BrPrintMediaType.Plain,
                            BrPrintMediaType.InkjetPaper,
                            BrPrintMediaType.Photographic,
                            BrPrintMediaType.BrPhotoPaper,
                        }
                    }
                }
            },
            { "HL-J6100DW", new BrPrintConstraint()
                {
                    TrayConstraint = new Dictionary<BrPaperFeedingTray, BrPrintConstraint.BrMediaConstraint>()
                    {
                        {
                            BrPaperFeedingTray.MPTray,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio,
                                    BrMediaSize.ISO_A5,
                                    BrMediaSize.ISO_A6,
                                    BrMediaSize.NA_Index4x6,
                                    BrMediaSize.NA_Index5x8,
                                    BrMediaSize.PhotoL,
                                    BrMediaSize.NA_Photo2L,
                                    BrMediaSize.ISO_DLEnvelope,
                                    BrMediaSize.NA_Monarch
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                    BrPrintMediaType.InkjetPaper,
                                    BrPrintMediaType.Photographic,
                                    BrPrintMediaType.BrPhotoPaper,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray1,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio,
                                    BrMediaSize.ISO_A5,
                                    BrMediaSize.ISO_A6,
                                    BrMediaSize.NA_Index4x6,
                                    BrMediaSize.NA_Index5x8,
                                    BrMediaSize.PhotoL,
                                    BrMediaSize.NA_Photo2L,
                                    BrMediaSize.ISO_DLEnvelope,
                                    BrMediaSize.NA_Monarch
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                    BrPrintMediaType.InkjetPaper,
                                    BrPrintMediaType.Photographic,
                                    BrPrintMediaType.BrPhotoPaper,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray2,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                        {
                            BrPaperFeedingTray.Tray3,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                    },

                    // 両面印刷時は小サイズのメディアは使えない
                    DuplexConstraint = new Dictionary<BrPrintConstraint.BrDuplexConstraintType, BrPrintConstraint.BrMediaConstraint>()
                    {
                        {
                            BrPrintConstraint.BrDuplexConstraintType.PCPrint,
                            new BrPrintConstraint.BrMediaConstraint()
                            {
                                SupportMediaSizes = new List<BrMediaSize>()
                                {
                                    BrMediaSize.ISO_A3,
                                    BrMediaSize.NA_Ledger,
                                    BrMediaSize.NA_Legal,
                                    BrMediaSize.Folio,
                                    BrMediaSize.ISO_A4,
                                    BrMediaSize.NA_Letter,
                                    BrMediaSize.NA_Executive,
                                    BrMediaSize.ISO_A5,
                                },
                                SupportMediaTypes = new List<BrPrintMediaType>
                                {
                                    BrPrintMediaType.Plain,
                                }
                            }
                        },
                    },

                    // フチなし印刷に対応するメディア
                    BorderlessConstraint = new BrPrintConstraint.BrMediaConstraint()
                    {
                        SupportMediaSizes = new List<BrMediaSize>()
                        {
                            BrMediaSize.ISO_A4,
                            BrMediaSize.NA_Letter,
                            BrMediaSize.ISO_A6,
                            BrMediaSize.NA_Index4x6,
                            BrMediaSize.PhotoL,
                            BrMediaSize.NA_Photo2L,
                            BrMediaSize.ISO_A3,
                            BrMediaSize.NA_Ledger,
                        },
                        SupportMediaTypes = new List<BrPrintMediaType>
                        {
                            BrPrintMediaType.Plain,
                            BrPrintMediaType.InkjetPaper,
                            BrPrintMediaType.Photographic,
                            BrPrintMediaType.BrPhotoPaper,
                        }
                    }
                }
            }
        };
        #endregion

        #region DoesNotHaveEWS対象機器リスト
        /// <summary>
        /// Deny-list read only by HasEWS: listing a model here makes HasEWS return false for any
        /// name containing it, whatever the case. MFC-5895CW and DCP-J140W also have rows in the
        /// master spec table, while ADS-1250W appears in no other table here, so EWS absence is
        /// tracked apart from stored specs and a model needs no stored row to be listed.
        /// </summary>
        private static List<string> DoesNotHaveEWS = new List<string>()
        {
            "MFC-5895CW",
            "DCP-J140W",
            "ADS-1250W",
        };
        #endregion

        #region 両面印刷利用不可機器リスト（BRJPC対象外）
        /// <summary>
        /// BHmini11のモデルで両面印刷に対応しているものは
        /// ミドルウェアの仕様上印刷ユーティリティで2面印刷の認可を出来ないため
        /// 2面印刷を無効にして機器に登録する。
        /// </summary>
        private static readonly List<string> DoesNotSupprotDuplexPrintingWithBRJPC = new List<string>()
        {
            #region[BHmini11対象機器]
            "DCP-J572DW", "DCP-J572N", "DCP-J772DW", "DCP-J774DW", "DCP-J972N", "DCP-J973N",
            "MFC-J491DW", "MFC-J497DW", "MFC-J690DW", "MFC-J890DW", "MFC-J893N", "MFC-J895DW",
            "MFC-J738DN", "MFC-J998DN",
            #endregion
            #region[BHBM17A,BHBM19対象機器]
            "MFC-J5330DW", "MFC-J5335DW", "MFC-J5730DW", "MFC-J5830DW", "MFC-J2330DW", "MFC-J2730DW", "MFC-J5930DW", "MFC-J6530DW",
            "MFC-J6535DW", "MFC-J6580CDW", "MFC-J6730DW", "MFC-J6930DW", "MFC-J6980CDW", "MFC-J3530DW", "MFC-J3930DW", "MFC-J6935DW", "MFC-J6995CDW",
            "MFC-J5845DW", "MFC-J5945DW", "MFC-J6545DW", "MFC-J6945DW", "MFC-J6947DW", "MFC-J6997CDW", "MFC-J6999CDW", "MFC-J6997CDW", "MFC-J6999CDW", "MFC-J5630CDW",
            "MFC-J6583CDW", "MFC-J6983CDW",
            #endregion
            #region[新規追加分]
            "DCP-J1100DW",
            "DCP-J988N",
            "MFC-J1300DW",
            "MFC-J1500N",
            "MFC-J995DW",
            "MFC-J1605DN",
            "MFC-J805DW",
            "MFC-J815DW",
            #endregion
            #region[ンク酸対象機器]
            "DCP-T310", "DCP-T510W",  "DCP-T710W",   "MFC-T810W", "MFC-T910DW","DCP-J577N","DCP-J978N","MFC-J898N","MFC-J5845DW", "MFC-J5945DW", "MFC-J6545DW",
            "MFC-J6945DW", "MFC-J6947DW", "MFC-J6997CDW", "MFC-J6999CDW", "HL-J6000DW",
            "HL-J6100DW", "HL-J6000CDW", "MFC-T4500DW", "HL-T4000DW",
            #endregion

            #region[機器追加]
            "DCP-J582N",  "DCP-J981N",  "DCP-J982N",  "MFC-J903N","DCP-J587N","DCP-J987N","DCP-J562DW","DCP-J562N","DCP-J762N","DCP-J962N",
            "DCP-J963N",  "MFC-J460DW",  "MFC-J480DW",  "MFC-J485DW", "MFC-J680DW", "MFC-J880DW",  "MFC-J880N", "MFC-J885DW", "MFC-J730DN","MFC-J830DN",
            "MFC-J900DN",  "MFC-J990DN",  "DCP-J567N",  "DCP-J767N",  "DCP-J968N",  "MFC-J887N",  "MFC-J737DN",  "MFC-J837DN",  "MFC-J907DN",
            "MFC-J997DN",  "DCP-J785DW",  "DCP-J983N",  "MFC-J985DW",  "MFC-J775DW",  "DCP-J4120DW",  "DCP-J4220N",  "DCP-J4225N",  "MFC-J4320DW",  "MFC-J4420DW",
            "MFC-J4620DW", "MFC-J4520DW",  "MFC-J4625DW",  "MFC-J4720N", "MFC-J4725N", "MFC-J5320DW",  "MFC-J5620DW",  "MFC-J5520DW",  "MFC-J5625DW",
            "MFC-J5620CDW",  "MFC-J5720DW", "MFC-J5720CDW", "MFC-J5820DN","MFC-J2320","MFC-J2720","MFC-J5920DW" 
            
            #endregion

        };
        #endregion

        #region 強制モノクロPDLを利用するモデルリスト
        /// <summary>
        /// 強制モノクロPDLを利用するモデルリスト
        /// SNMPDeviceInfoが機能しない機器
        /// 3.21 新たに対応確認済み機器のみ。
        /// </summary>
        private static readonly List<string> ForciblyBrMonochromeModel = new List<string>()
        {
            #region SKZ系機器
            "HL-L2300 series", "HL-L2305 series", "HL-L2315D series", "HL-L2300D series", "HL-L2320D series",
            "HL-L2340D series", "HL-L2360D series",　"DCP-L2500D series", "DCP-L2520DW series",　
            "DCP-L2520D series", "DCP-L2540DN series",　"DCP-L2540DW series",　
            "DCP-L2560DW series", "HL-L2380DW series", "MFC-L2720DN series", "MFC-L2720DW series", "FAX-L2700DN series",
            "MFC-L2700DW series", "MFC-L2705DW", "MFC-L2707DW", "MFC-L2700D series", 
            "MFC-L2740DW series",
            #endregion

            #region BＨＭＬ９系機器
            "HL-2260", "HL-2260D", "HL-2560DN",
            "HL-2569DW", "DCP-7080", "DCP-7080D", "DCP-7180DN", "DCP-7189DW", "MFC-7380", "MFC-7480D", "MFC-7880DN", "MFC-7889DW",
            #endregion

            #region SHZ系機器
            "MFC-L2680W", "MFC-L2685DW", "MFC-L2700DN series",
            #endregion
        };
        #endregion
        #endregion
    }
}
