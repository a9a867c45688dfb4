/*
 * Builds serializable descriptions of what a printer can do: page description languages, media
 * sizes, color modes, trays, duplex, copy and label printing, and which face of the paper comes
 * out on top. Callers get a ready instance from one of the static factory methods, each of which
 * fills the object through an object initializer. The inkjet, laser and virtual factories share
 * CreatetMediaSizeListFromPrinterSize. It picks a base media list by printer type and size,
 * adjusts it by region, then appends extra sizes. Setting PrinterType recomputes
 * SupportPrintOutputFaceDirection, so a face direction assigned before PrinterType is overwritten.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using static Norvirex.Common.DeviceControl.BrOID;

using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;


namespace Norvirex.Common
{
    /// <summary>
    /// Brプリンタのpdlサポート情報を定義した、シリアライズ可能なクラスです。
    /// </summary>
    [DataContract]
    public class BrPrinterSpec
    {
        /// <summary>
        /// パラメータを指定しないBrPrinterSpecを構築します.
        /// </summary>
        public BrPrinterSpec()
        {
            // Starts empty; every factory here replaces it with a one-element set holding the same
            // value it uses for DefaultPDLType.
            this.SupportPDLTypes = new HashSet<BrPrinterPDL>();
            // No factory in this class assigns InputTrays, so every spec it returns keeps this
            // single DefaultTray entry.
            this.InputTrays = new List<BrPaperFeedingTray> { BrPaperFeedingTray.DefaultTray }; 
            // Likewise, OutputTrays stays at the single Undefined entry for every factory-built
            // spec.
            this.OutputTrays = new List<BrPaperEjectionTray> { BrPaperEjectionTray.Undefined };
            this.LabelPrintFormats = new List<BrLabelFormat>();
            // Only the BHS13 and BHS15 factories replace this list; all other specs report no
            // landscape-only media. SupportMedia and SupportPrintColor get no value here, so a
            // spec built with the bare constructor has both null.
            this.SupportLandscapeMedia = new List<BrMediaSize>();
            // At this point PrinterType still holds its default value, because object initializers
            // in the factory methods run after this constructor. The face direction is therefore
            // worked out from that default here and is recomputed when a factory sets PrinterType
            // afterwards.
            this.SupportPrintOutputFaceDirection = GetDefaultPrintOutputFaceDirection(PrinterType);
            // None of the factories changes this flag, so all of them produce specs with it off.
            this.PrinterPageRotateCommandSuppress = false;
            // Null means no capacity constraint is available for a pre-print check; no factory
            // here sets one.
            this.Constraint = null;
        }

        /// <summary>
        /// Brプリンタの種類を取得または設定します。
        /// </summary>
        [DataMember]
        public BrPrinterModelType PrinterType
        {
            // The stored type is what GetDefaultPrintOutputFaceDirection was last given, keeping
            // the two properties in step.
            get { return printerType; }
            set
            {
                printerType = value;
                // Runs on every assignment, including from an object initializer. PRINT_INKJET
                // gives FaceUp and any other type gives Unavailable. A custom face direction
                // therefore has to be set after PrinterType.
                SupportPrintOutputFaceDirection = GetDefaultPrintOutputFaceDirection(value);
            }
        }

        /// <summary>
        /// Backing field so the setter can refresh the face direction; before any assignment it
        /// holds the enum's default value.
        /// </summary>
        private BrPrinterModelType printerType;

        /// <summary>
        /// デフォルトで使用するpdl種別を取得または設定します。
        /// </summary>
        [DataMember]
        public BrPrinterPDL DefaultPDLType { get; set; }

        /// <summary>
        /// サポートpdl種別を取得または設定します。
        /// </summary>
        [DataMember]
        public HashSet<BrPrinterPDL> SupportPDLTypes { get; set; }

        /// <summary>
        /// サポートメディアサイズを取得または設定します。
        /// </summary>
        [DataMember]
        public List<BrMediaSize> SupportMedia { get; set; }

        /// <summary>
        /// Brプリンタが横方向のみにサポートしている、またはデフォルト方向としている、メディアサイズのリストを取得または設定します。
        /// たとえば、isoA4では PORTRAIT, LANDSCAPE の両方がサポートされるべきですが、
        /// jisB4 の場合は、大概の機種で LANDSCAPE 方向しかサポートしていないか、デフォルト方向が LANDSCAPE 方向となっています。
        /// 本プロパティは、縦横どちら向きもサポートしているメディアサイズは含めないでください。
        /// </summary>
        /// <value>横方向のみにサポートしている、または、デフォルト方向としている、メディアサイズのリスト。</value>
        [DataMember]
        public List<BrMediaSize> SupportLandscapeMedia { get; set; }

        /// <summary>
        /// 両面印刷サポートの有無を取得または設定します。
        /// </summary>
        [DataMember]
        public bool SupportPrintDuplex { get; set; }

        /// <summary>
        /// 印刷出力カラーモードのサポートを取得または設定します。
        /// </summary>
        [DataMember]
        public List<BrColorProcessing> SupportPrintColor { get; set; }
        /// <summary>
        /// BRJPCの機能status情報を取得または設定します。
        /// </summary>
        [DataMember]
        public OID_PrintIPrintInfo.BRJPCInfo BRJPCSpec { get; set; }

        /// <summary>
        /// 内部処理で回転がかかるときに回転方向を変化させて投げるかどうか.
        /// </summary>
        [DataMember]
        public bool SupportBrGenericAutoRotate { get; set; }

        /// <summary>
        /// プリンタ機能のレプリカ機能のサポートを取得または設定します。
        ///  trueのときはレプリカ機能があります
        /// </summary>
        [DataMember]
        public bool SupportCopyPrint { get; set; }

        /// <summary>
        /// プリンタでサポートしている排紙先トレイの一覧を取得または設定します。
        /// </summary>
        [DataMember]
        public List<BrPaperEjectionTray> OutputTrays { get; set; }

        /// <summary>
        /// プリンタへ給紙するために使用しているトレイの一覧を取得または設定します。
        /// </summary>
        [DataMember]
        public List<BrPaperFeedingTray> InputTrays { get; set; }

        /// <summary>
        /// レシートラベル印刷サポートの有無を取得または設定します。
        /// </summary>
        [DataMember]
        public bool SupportLabelPrint { get; set; }

        /// <summary>
        /// レシートラベル印刷時にサポートしているFormatの一覧を取得または設定します。
        /// </summary>
        [DataMember]
        public List<BrLabelFormat> LabelPrintFormats { get; set; }

        /// <summary>
        /// page rotationの制御情報を抑止するかどうかを取得または設定します.
        /// </summary>
        [DataMember]
        public bool PrinterPageRotateCommandSuppress { get; set; }

        /// <summary>
        /// 印刷処理開始時に事前チェックを実施できるcapacity制約条件を取得または設定します.
        /// </summary>
        [DataMember]
        public BrPrintConstraint Constraint { get; set; }

        /// <summary>
        /// 印刷物の表裏情報を取得または設定します.
        /// </summary>
        [DataMember]
        public BrPrintOutputFaceDirection SupportPrintOutputFaceDirection { get; set; }

        /// <summary>
        /// BH-9x/DCP-J752N/MFC-J983N用のBrプリンタspec情報を返却します。
        /// </summary>
        private static BrPrinterSpec BH9SeriesPrinterSpec(BrMediaSize printerSize)
        {
            // Shared by the BH-mini9 and BHML9 factories. printerSize picks the inkjet base list:
            // ISO_A3 gives the large list and ISO_A4 the smaller one. ISO_A6 is then appended. Any
            // other size leaves the base list null, so the AddRange call for the A6 entry throws
            // NullReferenceException.
            return new BrPrinterSpec
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                DefaultPDLType = BrPrinterPDL.Jpeg_BH9,
                SupportPDLTypes = new HashSet<BrPrinterPDL> { BrPrinterPDL.Jpeg_BH9 },
                SupportMedia = CreatetMediaSizeListFromPrinterSize(BrPrinterModelType.PRINT_INKJET, printerSize, new List<BrMediaSize> { BrMediaSize.ISO_A6 }),
                SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.FullColor },
                // SupportPrintDuplexは未サポートで即fail
                SupportPrintDuplex = false,
                BRJPCSpec = null,
                // 未対応
                SupportBrGenericAutoRotate = false,
                // 未対応
                SupportCopyPrint = false,
                SupportLabelPrint = false,
                LabelPrintFormats = new List<BrLabelFormat> { }
            };
        }

        /// <summary>
        /// BH-mini9x/DCP-J552N/MFC-J553N用のBrプリンタspec情報を返却します。
        /// </summary>
        internal static BrPrinterSpec BHmini9SeriesPrinterSpec(BrMediaSize printerSize)
        {
            // Returns an independent new instance from BH9SeriesPrinterSpec, so callers can change
            // it without affecting other specs.
            return BH9SeriesPrinterSpec(printerSize);
        }

        /// <summary>
        /// BHML9x/DCP-J562N/MFC-J563N用のBrプリンタspec情報を返却します。
        /// </summary>
        internal static BrPrinterSpec BHML9SeriesPrinterSpec(BrMediaSize printerSize)
        {
            // Same as the BH-mini9 path: a fresh BH9-style spec, including its ISO_A6 extra media.
            return BH9SeriesPrinterSpec(printerSize);
        }

        /// <summary>
        /// BHMLxx/DCP-J572N/MFC-J573N用のBrプリンタspec情報を返却します。
        /// </summary>
        internal static BrPrinterSpec BHML11SeriesPrinterSpec(BrMediaSize printerSize)
        {
            // Differs from the BH9 spec by its own PDL and by adding BlackAndWhite.
            // SupportBrGenericAutoRotate is left out of the initializer, so it keeps the bool
            // default false, the same value the other inkjet specs set explicitly.
            return new BrPrinterSpec
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                DefaultPDLType = BrPrinterPDL.Jpeg_BH11,
                SupportPDLTypes = new HashSet<BrPrinterPDL> { BrPrinterPDL.Jpeg_BH11 },
                SupportMedia = CreatetMediaSizeListFromPrinterSize(BrPrinterModelType.PRINT_INKJET, printerSize, new List<BrMediaSize> { BrMediaSize.ISO_A6 }),
                SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                // SupportPrintDuplexは未サポートで即fail
                SupportPrintDuplex = false,
                BRJPCSpec = null,
                // 未対応
                SupportCopyPrint = false,
                SupportLabelPrint = false,
                LabelPrintFormats = new List<BrLabelFormat> { }
            };
        }

        /// <summary>
        /// BHmini11/DCP-J553N用のBrプリンタspec情報を返却します。
        /// </summary>
        internal static BrPrinterSpec BHmini11SeriesPrinterSpec()
        {
            // Takes no size argument; the media list is always the A4 inkjet list plus ISO_A6.
            return new BrPrinterSpec
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                DefaultPDLType = BrPrinterPDL.Jpeg_BHmini11,
                SupportPDLTypes = new HashSet<BrPrinterPDL> { BrPrinterPDL.Jpeg_BHmini11 },
                SupportMedia = CreatetMediaSizeListFromPrinterSize(BrPrinterModelType.PRINT_INKJET, BrMediaSize.ISO_A4, new List<BrMediaSize> { BrMediaSize.ISO_A6 }),
                SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                // SupportPrintDuplexは未サポートで即fail
                SupportPrintDuplex = false,
                BRJPCSpec = null,
                // 未対応
                SupportBrGenericAutoRotate = false,
                // 未対応
                SupportCopyPrint = false,
                SupportLabelPrint = false,
                LabelPrintFormats = new List<BrLabelFormat> { }
            };
        }

        /// <summary>
        /// BHS13/DCP-J572DN用のBrプリンタspec情報を返却します。
        /// </summary>
        internal static BrPrinterSpec BHS13SeriesPrinterSpec()
        {
            // The only fixed-size Jpeg spec with duplex enabled. It uses the A3 inkjet list, so
            // JIS_B4 is included in East Asia, and it lists four sizes as landscape-only.
            return new BrPrinterSpec
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                DefaultPDLType = BrPrinterPDL.Jpeg_BHS13,
                SupportPDLTypes = new HashSet<BrPrinterPDL> { BrPrinterPDL.Jpeg_BHS13 },
                SupportMedia = CreatetMediaSizeListFromPrinterSize(BrPrinterModelType.PRINT_INKJET, BrMediaSize.ISO_A3, new List<BrMediaSize> { BrMediaSize.ISO_A6 }),
                SupportLandscapeMedia = new List<BrMediaSize>{BrMediaSize.ISO_A4, BrMediaSize.NA_Letter, BrMediaSize.JIS_B5,  BrMediaSize.ISO_B5},
                SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                SupportPrintDuplex = true,
                BRJPCSpec = null,
                // 未対応
                SupportBrGenericAutoRotate = false,
                // 未対応
                SupportCopyPrint = false,
                SupportLabelPrint = false,
                LabelPrintFormats = new List<BrLabelFormat> { }
            };
        }

        /// <summary>
        /// BHmini15/DCPJ168N用のBrプリンタspecを返却します
        /// </summary>
        internal static BrPrinterSpec BHmini15SeriesPrinterSpec(bool duplexPrintSupport, bool labelPrintSupport)
        {
            // labelPrintSupport drives three properties together: Label is appended after ISO_A6
            // in SupportMedia, SupportLabelPrint is set, and LabelPrintFormats gets BRJPC and HBP.
            // When it is false, all three stay empty or false.
            return new BrPrinterSpec
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                DefaultPDLType = BrPrinterPDL.BrCommonPDL_AutoPageFlip,
                SupportPDLTypes = new HashSet<BrPrinterPDL> { BrPrinterPDL.BrCommonPDL_AutoPageFlip },
                SupportMedia = labelPrintSupport ? CreatetMediaSizeListFromPrinterSize(BrPrinterModelType.PRINT_INKJET, BrMediaSize.ISO_A4, new List<BrMediaSize> { BrMediaSize.ISO_A6, BrMediaSize.Label }) :
                                                   CreatetMediaSizeListFromPrinterSize(BrPrinterModelType.PRINT_INKJET, BrMediaSize.ISO_A4, new List<BrMediaSize> { BrMediaSize.ISO_A6 }),
                SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                SupportPrintDuplex = duplexPrintSupport,
                BRJPCSpec = null,
                SupportBrGenericAutoRotate = false,
                SupportCopyPrint = true,
                SupportLabelPrint = labelPrintSupport,
                LabelPrintFormats = labelPrintSupport ? new List<BrLabelFormat> { BrLabelFormat.BRJPC, BrLabelFormat.HBP} : new List<BrLabelFormat> { }
            };
        }

        /// <summary>
        /// BHS15/DCPJ168N用のBrプリンタspecを返却します
        /// </summary>
        internal static BrPrinterSpec BHS15SeriesPrinterSpec(bool duplexPrintSupport, bool A3PrintSupport)
        {
            // A3PrintSupport only switches the base media list between the A3 and A4 inkjet lists.
            // The landscape-only list and other settings are identical either way.
            return new BrPrinterSpec
            {
                PrinterType = BrPrinterModelType.PRINT_INKJET,
                DefaultPDLType = BrPrinterPDL.BrCommonPDL_AutoPageFlip,
                SupportPDLTypes = new HashSet<BrPrinterPDL> { BrPrinterPDL.BrCommonPDL_AutoPageFlip },
                SupportMedia = CreatetMediaSizeListFromPrinterSize(BrPrinterModelType.PRINT_INKJET, A3PrintSupport ? BrMediaSize.ISO_A3 : BrMediaSize.ISO_A4, new List<BrMediaSize> { BrMediaSize.ISO_A6 }),
                SupportLandscapeMedia = new List<BrMediaSize> { BrMediaSize.ISO_A4, BrMediaSize.NA_Letter, BrMediaSize.JIS_B5, BrMediaSize.ISO_B5, BrMediaSize.NA_Executive},
                SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                SupportPrintDuplex = duplexPrintSupport,
                BRJPCSpec = null,
                SupportBrGenericAutoRotate = false,
                SupportCopyPrint = true,
                SupportLabelPrint = false,
                LabelPrintFormats = new List<BrLabelFormat> { }
            };
        }

        /// <summary>
        /// Packs the media, quality and resolution values into a new QualityInfo without checking
        /// them.
        /// </summary>
        private static OID_PrintIPrintInfo.BRJPCInfo.QualityInfo CreateQualityInfo(OID_PrintIPrintInfo.BRJPCInfo.MediaType media, OID_PrintIPrintInfo.BRJPCInfo.QualityType quality, OID_PrintIPrintInfo.BRJPCInfo.ResolutionType resolution)
        {
            return new OID_PrintIPrintInfo.BRJPCInfo.QualityInfo
            {
                Media = media,
                Quality = quality,
                Resolution = resolution
            };
        }

        /// <summary>
        /// SuperLow4C用のBrプリンタspec情報を返却します。
        /// </summary>
        internal static BrPrinterSpec SuperLow4C()
        {
            // Because the type is PRINT_LASER, the printerSize argument is ignored by the media
            // builder. The empty extra list adds nothing, so media depend only on region.
            return new BrPrinterSpec
            {
                PrinterType = BrPrinterModelType.PRINT_LASER,
                DefaultPDLType = BrPrinterPDL.PostScript,
                SupportPDLTypes = new HashSet<BrPrinterPDL> { BrPrinterPDL.PostScript },
                SupportMedia = CreatetMediaSizeListFromPrinterSize(BrPrinterModelType.PRINT_LASER, BrMediaSize.ISO_A4, new List<BrMediaSize> { }),
                SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                SupportPrintDuplex = true,
                BRJPCSpec = null,
                SupportBrGenericAutoRotate = false,
                SupportCopyPrint = false,
                SupportLabelPrint = false,
                LabelPrintFormats = new List<BrLabelFormat> { }

            };
        }

        /// <summary>
        /// VirtualPrinter用のBrプリンタspec情報を返却します。
        /// </summary>
        /// <param name="modelType">プリンタモデルタイプ</param>
        /// <param name="printerSize">プリンタサイズ。自動的にサポート出力メディア一覧を計算する。</param>
        /// <returns></returns>
        internal static BrPrinterSpec VirtualPrinter(BrPrinterModelType modelType, BrMediaSize printerSize)
        {
            // modelType is used twice. Through PrinterType it sets the face direction (FaceUp only
            // for inkjet), and it picks the media rule. Passing null extraMedia means nothing is
            // appended.
            return new BrPrinterSpec
            {
                PrinterType = modelType,
                DefaultPDLType = BrPrinterPDL.BrCommonPDL_AutoPageFlip,
                SupportPDLTypes = new HashSet<BrPrinterPDL> { BrPrinterPDL.BrCommonPDL_AutoPageFlip },
                SupportMedia = CreatetMediaSizeListFromPrinterSize(modelType, printerSize, null),
                SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.FullColor, BrColorProcessing.BlackAndWhite },
                SupportPrintDuplex = true,
                SupportBrGenericAutoRotate = false,
                BRJPCSpec = null,
                SupportCopyPrint = false,
                SupportLabelPrint = false,
                LabelPrintFormats = new List<BrLabelFormat> { }
            };
        }

        /// <summary>
        /// 指定したプリンタサイズルールから、そのプリンタが対応できる印刷出力メディアサイズ一覧を作成します。
        /// </summary>
        /// <param name="type">プリンタの種別</param>
        /// <param name="printerSize">プリンタサイズルール</param>
        /// <param name="extraMedia">追加で指定するメディアサイズ一覧</param>
        /// <returns>指定したプリンタサイズに対応した印刷出力メディアサイズ一覧</returns>
        public static List<BrMediaSize> CreatetMediaSizeListFromPrinterSize(BrPrinterModelType type, BrMediaSize printerSize, List<BrMediaSize> extraMedia)
        {
            // Laser and LED types use a fixed list whatever printerSize says. Other types go
            // through the size switch, which handles only ISO_A3 and ISO_A4.
            List<BrMediaSize> supportMediaSizeList = null;
            if (type == BrPrinterModelType.PRINT_LASER || type == BrPrinterModelType.PRINT_LED)
            {
                supportMediaSizeList = new List<BrMediaSize> { BrMediaSize.ISO_A4, BrMediaSize.NA_Letter, BrMediaSize.NA_Legal, BrMediaSize.NA_Executive, BrMediaSize.ISO_A5, BrMediaSize.ISO_B6, BrMediaSize.Folio };
                // The Japan check is nested inside the East Asia check, so Japanese changes apply
                // only when both are true. For example, starting from the seven entries, East Asia
                // adds JIS_B5 and removes Folio. Japan then adds Hagaki and removes NA_Executive,
                // giving A4, Letter, Legal, A5, B6, JIS_B5, Hagaki.
                if (Norvirex.Environment.Current.CreateRegionInfo().InEastAsia(true))
                {
                    supportMediaSizeList.Add(BrMediaSize.JIS_B5);
                    // List.Remove drops the first matching entry and does nothing if the entry is
                    // absent, so the add/remove order does not affect the result.
                    supportMediaSizeList.Remove(BrMediaSize.Folio);
                    if (Norvirex.Environment.Current.CreateRegionInfo().InJapan())
                    {
                        supportMediaSizeList.Add(BrMediaSize.Hagaki);
                        supportMediaSizeList.Remove(BrMediaSize.NA_Executive);
                    }
                }
            }
            else
            {
                // Any printer type other than laser or LED lands here, including types that are
                // not inkjet. For a printerSize with no case the list stays null.
                switch (printerSize)
                {
                    case BrMediaSize.ISO_A3:
                        {
                            supportMediaSizeList = new List<BrMediaSize> { BrMediaSize.ISO_A3, BrMediaSize.NA_Ledger, BrMediaSize.ISO_A4, BrMediaSize.NA_Letter, BrMediaSize.NA_Legal, BrMediaSize.NA_Executive, BrMediaSize.ISO_A5, BrMediaSize.PhotoL, BrMediaSize.NA_Index4x6, BrMediaSize.NA_Photo2L, BrMediaSize.ISO_C5Envelope };
                            // Here the Japan and East Asia checks are independent, so the Japanese
                            // envelope and Hagaki entries are added first and the JIS sizes after
                            // them.
                            if (Norvirex.Environment.Current.CreateRegionInfo().InJapan())
                            {
                                supportMediaSizeList.Add(BrMediaSize.Hagaki);
                                supportMediaSizeList.Add(BrMediaSize.Chou3Envelope);
                                supportMediaSizeList.Add(BrMediaSize.You4Envelope);
                            }

                            if (Norvirex.Environment.Current.CreateRegionInfo().InEastAsia(true))
                            {
                                // JIS_B4 is offered only by the A3 rule; the A4 rule adds only
                                // JIS_B5.
                                supportMediaSizeList.Add(BrMediaSize.JIS_B4);
                                supportMediaSizeList.Add(BrMediaSize.JIS_B5);
                            }
                            break;
                        }
                    // Same as the A3 list without ISO_A3 and NA_Ledger, and with no JIS_B4 for
                    // East Asia.
                    case BrMediaSize.ISO_A4:
                        {
                            supportMediaSizeList = new List<BrMediaSize> { BrMediaSize.ISO_A4, BrMediaSize.NA_Letter, BrMediaSize.NA_Legal, BrMediaSize.NA_Executive, BrMediaSize.ISO_A5, BrMediaSize.PhotoL, BrMediaSize.NA_Index4x6, BrMediaSize.NA_Photo2L, BrMediaSize.ISO_C5Envelope };
                            if (Norvirex.Environment.Current.CreateRegionInfo().InJapan())
                            {
                                supportMediaSizeList.Add(BrMediaSize.Hagaki);
                                supportMediaSizeList.Add(BrMediaSize.Chou3Envelope);
                                supportMediaSizeList.Add(BrMediaSize.You4Envelope);
                            }
                            if (Norvirex.Environment.Current.CreateRegionInfo().InEastAsia(true))
                            {
                                supportMediaSizeList.Add(BrMediaSize.JIS_B5);
                            }
                            break;
                        }
                }
            }
            // Extra media are appended after all region adjustments without removing duplicates.
            // An entry already in the base list would appear twice.
            if (extraMedia != null)
            {
                supportMediaSizeList.AddRange(extraMedia);
            }
            // A new list is built on every call, so callers own the result and may change it.
            return supportMediaSizeList;
        }
        /// <summary>
        /// BRJPC print機経由の印刷時に,アプリ側での回転要否を取得します.
        /// </summary>
        /// <returns>回転が必要ならtrue,不要ならfalse.</returns>
        public static bool IsAppSideRotateOnBrjpcCommand()
        {
            // Takes no arguments and returns true unconditionally, so it does not depend on
            // printer type or spec.
            return true;
        }

        /// <summary>
        /// 機種に対応する印刷物の表裏情報を取得します.
        /// </summary>
        /// <param name="printerModelType">プリンタモデル大分類区分</param>
        /// <returns>印刷物の表裏情報</returns>
        public static BrPrintOutputFaceDirection GetDefaultPrintOutputFaceDirection(BrPrinterModelType printerModelType)
        {
            // Every type other than PRINT_INKJET, such as PRINT_LASER or PRINT_LED, yields
            // Unavailable. Only inkjet is reported as FaceUp.
            if (!printerModelType.Equals(BrPrinterModelType.PRINT_INKJET))
            {
                return BrPrintOutputFaceDirection.Unavailable;
            }
            return BrPrintOutputFaceDirection.FaceUp;
        }
    }
}
