/*
 * Holds the parameters of a copy job as XML-mapped string and int properties, with nested types
 * for scaling and background-removal settings. Most setters take an enum, look up its string in a
 * BrEnumDictionaries table and store that string, and the matching getters turn the stored string
 * back into the enum through a nameValueOf helper. Duplex, sorting and fit-to-page choices are
 * kept as Boolean text, and the static isApplicable methods check a capability list or print-caps
 * object to tell whether a setting can be offered. The acknowledgement URLs start at the base
 * placeholder URL, and toJsonObject adds a subset of the values to the base JSON object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// コピー実行パラメータクラス
    /// </summary>
    public class BrIoCopy : BrIoBase
    {
        /// <summary>
        /// 部品パラメータクラス
        /// </summary>
        public class PaperSizeScale
        {
            /// <summary>倍率</summary>
            [XmlElement("Ratio")]
            public string ratio;
            /// <summary>FromToオブジェクト</summary>
            [XmlElement("FromTo")]
            public FromTo fromTo;
            /// <summary>倍率セット</summary>
            /// <param name="ratio">倍率</param>
            public void setRatio(int ratio)
            {
                // Negative ratios are clamped to zero before being stored as text, so -5 becomes
                // "0" and 150 becomes "150".
                int r = (ratio < 0) ? 0 : ratio;
                this.ratio = r.ToString();
            }
            /// <summary>倍率取得</summary>
            /// <returns>倍率</returns>
            public int getRatio()
            {
                // A scale built from a paper-size pair has no ratio, so this returns INVALID (-1)
                // for it.
                if (ratio == null)
                {
                    return INVALID;
                }
                // Convert.ToInt32 throws a FormatException on non-numeric text, whereas the outer
                // class's getRatio returns INVALID in that case.
                return Convert.ToInt32(ratio);
            }
            /// <summary>FromToオブジェクト取得</summary>
            /// <returns>FromTo</returns>
            public FromTo getFromTo()
            {
                return fromTo;
            }
            /// <summary>FromToオブジェクトセット</summary>
            /// <param name="fromTo">BrIoCopy.FromTo</param>
            public void setFromTo(FromTo fromTo)
            {
                this.fromTo = fromTo;
            }

            //デフォルトコンストラクタ
            public PaperSizeScale() { }

            /// <summary>
            /// Sets only the ratio and leaves fromTo null.
            /// </summary>
            public PaperSizeScale(int ratio)
            {
                setRatio(ratio);
            }

            /// <summary>
            /// Sets only the from/to pair and leaves ratio null, so getRatio on such a scale
            /// returns INVALID.
            /// </summary>
            public PaperSizeScale(ZenviNia from, ZenviNia to)
            {
                fromTo = new BrIoCopy.FromTo();
                fromTo.setFrom(from);
                fromTo.setTo(to);
            }
        }

        /// <summary>
        /// FromToパラメーター アクセスサービス用内部クラス
        /// </summary>
        public class FromTo
        {
            /// <summary>From</summary>
            [XmlElement("From")]
            public string from;
            /// <summary>To</summary>
            [XmlElement("To")]
            public string to;
            /// <summary>From セット</summary>
            /// <param name="from">From</param>
            public void setFrom(ZenviNia from)
            {
                // The enum is turned into its string through PaperSizeTable and then passed
                // through StringOrNull before it is stored.
                this.from = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.PaperSizeTable[from]);
            }
            /// <summary>From 取得</summary>
            /// <returns>From</returns>
            public string getFrom()
            {
                return from;
            }
            /// <summary>To セット</summary>
            /// <param name="to">To</param>
            public void setTo(ZenviNia to)
            {
                this.to = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.PaperSizeTable[to]);
            }
            /// <summary>To 取得</summary>
            /// <returns>To</returns>
            public string getTo()
            {
                return to;
            }
        }

        /// <summary>
        /// 背景除去の設定を設定
        /// </summary>
        public class RemoveBackgroundDetail
        {
            /// <summary>モノクロ</summary>
            [XmlElement("RemoveBackgroundMono")]
            public string removeBackgroundMono
            {
                get;
                set;
            }

            /// <summary>カラー</summary>
            [XmlElement("RemoveBackgroundColor")]
            public string removeBackgroundColor
            {
                get;
                set;
            }

            public void setRemoveBackgroundMono(BrRemoveBackgroundMono removeBackgroundMono)
            {
                // Same enum-to-string pattern as the paper sizes, using the mono background table.
                this.removeBackgroundMono =  BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.RemoveBackgroundMonoTable[removeBackgroundMono]);
            }
            public BrRemoveBackgroundMono getRemoveBackgroundMono()
            {
                // Reverses the stored string back to the enum through nameValueOf.
                return BrSerioRemoveBackgroundMono.nameValueOf(removeBackgroundMono);
            }
            public void setRemoveBackgroundColor(BrRemoveBackgroundColor removeBackgroundColor)
            {
                this.removeBackgroundColor = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.RemoveBackgroundColorTable[removeBackgroundColor]);
            }
            public BrRemoveBackgroundColor getRemoveBackgroundColor()
            {
                return BrSerioRemoveBackgroundColor.nameValueOf(removeBackgroundColor);
            }
        }

        //********************************************************
        //	変数プロパティ
        //********************************************************
        [XmlElement("CmdRecvAckUrl")]
        public string cmdRecvAckUrl
        {
            // Each acknowledgement URL starts as the base placeholder URL rather than null, so it
            // is written to the XML unless it is changed.
            get;
            set;
        } = DUMMY_URL;

        [XmlElement("JobStatusAckUrl")]
        public string jobStatusAckUrl
        {
            get;
            set;
        } = DUMMY_URL;

        [XmlElement("ScanTray")]
        public string scanTray
        {
            get;
            set;
        }

        [XmlElement("ColorMode")]
        public string colorMode
        {
            get;
            set;
        }

        [XmlElement("CopyQuality")]
        public string copyQuality
        {
            get;
            set;
        }

        [XmlElement("Density")]
        public string density
        {
            get;
            set;
        }

        [XmlElement("Contrast")]
        public string contrast
        {
            get;
            set;
        }

        [XmlElement("FeedTray")]
        public string feedTray
        {
            get;
            set;
        }

        [XmlElement("Ratio")]
        public string ratio
        {
            get;
            set;
        }

        [XmlElement("Layout")]
        public string layout
        {
            get;
            set;
        }

        [XmlElement("LayoutOrientation")]
        public string layoutOrientation
        {
            get;
            set;
        }

        [XmlElement("DuplexScanEnable")]
        public string duplexScanEnable
        {
            get;
            set;
        }

        [XmlElement("DuplexPrintEnable")]
        public string duplexPrintEnable
        {
            get;
            set;
        }

        [XmlElement("ShortEdgeBinding")]
        public string shortEdgeBinding
        {
            get;
            set;
        }

        [XmlElement("Sorting")]
        public string sorting
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the string settings, this int can never be null, so it is 0 until setNumCopies is
        /// called.
        /// </summary>
        [XmlElement("NumCopies")]
        public int numCopies
        {
            get;
            set;
        }

        [XmlElement("PaperSizeScale")]
        public PaperSizeScale paperSizeScale
        {
            // Set through setPaperSizeScale, which assigns a shared instance taken from
            // paperSizeScaleDictionary.
            get;
            set;
        }

        [XmlElement("FitToPage")]
        public string fitToPage
        {
            get;
            set;
        }

        [XmlElement("PaperSize")]
        public string paperSize
        {
            get;
            set;
        }

        [XmlElement("PaperType")]
        public string paperType
        {
            get;
            set;
        }

        /// <summary>
        /// With IsNullable false, a null value leaves the element out of the XML instead of writing
        /// an xsi:nil element.
        /// </summary>
        [XmlElement("PageScanAckUrl", IsNullable = false)]
        public string pageScanAckUrl
        {
            get;
            set;
        } = DUMMY_URL;

        [XmlElement("RemoveBackgroundDetail")]
        public RemoveBackgroundDetail removeBackgroundDetail
        {
            get;
            set;
        }

        [XmlElement("SubCommandAckUrl")]
        public string SubCommandAckUrl
        {
            get;
            set;
        } = DUMMY_URL;

        [XmlElement("JobFinAckUrl")]
        public string jobFinAckUrl
        {
            get;
            set;
        } = DUMMY_URL;

        [XmlElement("PagePrintAckUrl", IsNullable = false)]
        public string pagePrintAckUrl
        {
            get;
            set;
        } = DUMMY_URL;

        //********************************************************
        //	取得メソッド
        //********************************************************
        public void setScanTray(BrScanTray scanTray)
        {
            // Unlike the other enum-backed setters, this stores the table entry for the tray, and
            // getScanTray turns it back through nameValueOf.
            this.scanTray = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.ScanTrayTable[scanTray]);
        }
        public BrScanTray getScanTray()
        {
            return BrSerioScanTray.nameValueOf(scanTray);
        }
        public void setColorMode(BrColorMode colorMode)
        {
            this.colorMode = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.ColorModeTable[colorMode]);
        }
        public BrColorMode getColorMode()
        {
            return BrSerioColorMode.nameValueOf(colorMode);
        }
        public void setCopyQuality(BrCopyQuality copyQuality)
        {
            this.copyQuality = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.CopyQualityTable[copyQuality]);
        }
        public BrCopyQuality getCopyQuality()
        {
            return BrSerioCopyQuality.nameValueOf(copyQuality);
        }
        public void setDensity(BrSelection5 density)
        {
            this.density = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.Selection5Table[density]);
        }
        public BrSelection5 getDensity()
        {
            return BrSerioSelection5.nameValueOf(density);
        }
        public void setContrast(BrSelection5 contrast)
        {
            this.contrast = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.Selection5Table[contrast]);
        }
        public BrSelection5 getContrast()
        {
            return BrSerioSelection5.nameValueOf(contrast);
        }
        public void setFeedTray(BrFeedTray feedTray)
        {
            this.feedTray = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.FeedTrayTable[feedTray]);
        }
        public BrFeedTray getFeedTray()
        {
            return BrSerioFeedTray.nameValueOf(feedTray);
        }
        public void setRatio(int ratio)
        {
            // Same clamping as the nested class: any negative input is stored as "0".
            int r = (ratio < 0) ? 0 : ratio;
            this.ratio = r.ToString();
        }
        public int getRatio()
        {
            if (ratio == null)
            {
                return INVALID;
            }
            int temp;
            // TryParse keeps bad text from throwing, so a stored value such as "abc" gives INVALID
            // (-1), just as null does.
            if (!int.TryParse(ratio, out temp))
            {
                return INVALID;
            }
            return temp;
        }
        /// <summary>
        /// Ratio is offered only when print caps exist and report a page-scaling scale.
        /// </summary>
        public static bool isApplicableRatio(IBrSerioPrintCaps printCaps)
        {
            if (printCaps == null){
                return false;
            }
            if (printCaps.getPageScalingScale(null) == null) {
                return false;
            }
            return true;
        }
        public void setLayout(BrLayout layout)
        {
            this.layout = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.LayoutTable[layout]);
        }
        public BrLayout getLayout()
        {
            return BrSerioLayout.nameValueOf(layout);
        }
        public void setLayoutOrientation(BrLayoutOrientation layoutOrientation)
        {
            this.layoutOrientation = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.LayoutOrientationTable[layoutOrientation]);
        }
        public BrLayoutOrientation getLayoutOrientation()
        {
            return BrSerioLayoutOrientation.nameValueOf(layoutOrientation);
        }

        public void setDuplexScanEnable(bool duplexScanEnable)
        {
            // bool.ToString writes "True" or "False", with a capital letter.
            this.duplexScanEnable = duplexScanEnable.ToString();
        }

        public void setScanDocumentDuplex(BrDocumentDuplex documentDuplex)
        {
            switch (documentDuplex)
            {
                case BrDocumentDuplex.OneSided:
                    duplexScanEnable = Boolean.FalseString;
                    break;
                case BrDocumentDuplex.TwoSidedLongEdge:
                    duplexScanEnable = Boolean.TrueString;
                    break;
                // Scanning short-edge duplex is written as "True", just like long-edge, because the
                // scan setting is a single flag.
                case BrDocumentDuplex.TwoSidedShortEdge:
                    duplexScanEnable = Boolean.TrueString;
                    break;
                default:
                    // Any other value, such as UNKNOWN, clears the setting to null, which
                    // isDuplexScanEnable reads as false and getScanDocumentDuplex as UNKNOWN.
                    duplexScanEnable = null;
                    break;
            }
        }
        public bool isDuplexScanEnable()
        {
            if (duplexScanEnable == null)
            {
                return false;
            }
            // Boolean.Parse accepts "true" or "false"; any other stored text throws a
            // FormatException.
            return Boolean.Parse(duplexScanEnable.ToLower());
        }
        public BrDocumentDuplex getScanDocumentDuplex()
        {
            if (duplexScanEnable == null)
            {
                return BrDocumentDuplex.UNKNOWN;
            }

            // The value "True" always maps back to TwoSidedLongEdge, because the stored flag does
            // not record which edge was requested.
            if (!Boolean.Parse(duplexScanEnable.ToLower()))
            {
                return BrDocumentDuplex.OneSided;
            }
            else
            {
                return BrDocumentDuplex.TwoSidedLongEdge;
            }
            
        }
        /// <summary>
        /// Duplex scanning counts as available if the list has either the long-edge or the
        /// short-edge two-sided option.
        /// </summary>
        public static bool isApplicableDuplexScanEnable(List<BrDocumentDuplex> capslist)
        {
            if (capslist == null)
            {
                return false;
            }

            if (capslist.Contains(BrDocumentDuplex.TwoSidedLongEdge))
            {
                return true;
            }

            if (capslist.Contains(BrDocumentDuplex.TwoSidedShortEdge))
            {
                return true;
            }

            return false;
        }

        public void setDuplexPrintEnable(bool duplexPrintEnable)
        {
            this.duplexPrintEnable = duplexPrintEnable.ToString();
        }
        public void setPrintDocumentDuplex(BrDocumentDuplex documentDuplex)
        {
            // For printing, the binding edge is kept in shortEdgeBinding; one-sided and unknown
            // values clear it to null.
            switch (documentDuplex)
            {
                case BrDocumentDuplex.OneSided:
                    duplexPrintEnable = Boolean.FalseString;
                    shortEdgeBinding = null;
                    break;
                case BrDocumentDuplex.TwoSidedLongEdge:
                    duplexPrintEnable = Boolean.TrueString;
                    shortEdgeBinding = Boolean.FalseString;
                    break;
                case BrDocumentDuplex.TwoSidedShortEdge:
                    duplexPrintEnable = Boolean.TrueString;
                    shortEdgeBinding = Boolean.TrueString;
                    break;
                default:
                    duplexPrintEnable = null;
                    shortEdgeBinding = null;
                    break;
            }
        }

        public bool isDuplexPrintEnable()
        {
            if (duplexPrintEnable == null)
            {
                return false;
            }
            return Boolean.Parse(duplexPrintEnable.ToLower());
        }

        public BrDocumentDuplex getPrintDocumentDuplex()
        {
            if (duplexPrintEnable == null)
            {
                return BrDocumentDuplex.UNKNOWN;
            }

            if (!Boolean.Parse(duplexPrintEnable.ToLower()))
            {
                return BrDocumentDuplex.OneSided;
            }
            else
            {
                // Duplex on but no binding flag, for example after setDuplexPrintEnable(true)
                // alone, cannot be resolved to an edge, so UNKNOWN is returned.
                if (shortEdgeBinding == null)
                {
                    return BrDocumentDuplex.UNKNOWN;
                }

                if (!Boolean.Parse(shortEdgeBinding.ToLower()))
                {
                    return BrDocumentDuplex.TwoSidedLongEdge;
                }
                else
                {
                    return BrDocumentDuplex.TwoSidedShortEdge;
                }
            }
        }

        /// <summary>
        /// Same test as for scanning: either two-sided option makes duplex printing available.
        /// </summary>
        public static bool isApplicableDuplexPrintEnable(List<BrDocumentDuplex> capslist)
        {
            if (capslist == null)
            {
                return false;
            }

            if (capslist.Contains(BrDocumentDuplex.TwoSidedLongEdge))
            {
                return true;
            }

            if (capslist.Contains(BrDocumentDuplex.TwoSidedShortEdge))
            {
                return true;
            }

            return false;
        }

        public void setShortEdgeBinding(bool shortEdgeBinding)
        {
            this.shortEdgeBinding = shortEdgeBinding.ToString();
        }

        public bool isShortEdgeBinding()
        {
            if (shortEdgeBinding == null)
            {
                return false;
            }
            return Boolean.Parse(shortEdgeBinding.ToLower());
        }

        /// <summary>
        /// Only the short-edge option makes the short-edge binding available; long-edge support
        /// alone is not enough.
        /// </summary>
        public static bool isApplicableShortEdgeBinding(List<BrDocumentDuplex> capslist)
        {
            if (capslist == null)
            {
                return false;
            }

            if (capslist.Contains(BrDocumentDuplex.TwoSidedShortEdge))
            {
                return true;
            }

            return false;
        }

        public void setSorting(bool sorting)
        {
            this.sorting = sorting.ToString();
        }

        public bool isSorting()
        {
            if (sorting == null)
            {
                return false;
            }
            return Boolean.Parse(sorting.ToLower());
        }
        /// <summary>
        /// Sorting is offered only when the collate capabilities list Collated.
        /// </summary>
        public static bool isApplicableSorting(List<BrDocumentCollate> capslist)
        {
            if (capslist == null)
            {
                return false;
            }
            if (capslist.Contains(BrDocumentCollate.Collated))
            {
                return true;
            }
            return false;
        }
        public void setNumCopies(int numCopies)
        {
            this.numCopies = numCopies;
        }
        public int getNumCopies()
        {
            return numCopies;
        }



        public void setFitToPage(bool fitToPage)
        {
            // Stored in lower case ("true"/"false"), unlike the other flags, which keep the
            // "True"/"False" form of bool.ToString.
            this.fitToPage = fitToPage.ToString().ToLower();
        }

        /// <summary>
        /// Not public, so XmlSerializer does not write or read it, and after deserialization
        /// getPaperSizeScale returns the enum's default value rather than the scale stored in
        /// paperSizeScale.
        /// </summary>
        ZenviNiaScale zenviNiaScale;

        /// <summary>
        /// One shared scale object per enum value. The fixed-percentage entries (100, 83, 78) carry
        /// only a ratio; the others carry only a from/to paper-size pair. setPaperSizeScale stores
        /// a reference to these shared objects, so changing paperSizeScale in one job changes it
        /// for every job that chose the same value.
        /// </summary>
        private static Dictionary<ZenviNiaScale, PaperSizeScale> paperSizeScaleDictionary = new Dictionary<ZenviNiaScale, PaperSizeScale> {
                { ZenviNiaScale.R198_4times6_to_A4, new PaperSizeScale(ZenviNia.In4x6, ZenviNia.A4) },
                { ZenviNiaScale.R186_4times6_to_Letter, new PaperSizeScale(ZenviNia.In4x6, ZenviNia.Letter) },
                { ZenviNiaScale.R141_A5_to_A4, new PaperSizeScale(ZenviNia.A5, ZenviNia.A4) },
                { ZenviNiaScale.R100, new PaperSizeScale(100) },
                { ZenviNiaScale.R97_Letter_to_A4, new PaperSizeScale(ZenviNia.Letter, ZenviNia.A4) },
                { ZenviNiaScale.R93_A4_to_Letter, new PaperSizeScale(ZenviNia.A4, ZenviNia.Letter) },
                { ZenviNiaScale.R83, new PaperSizeScale(83) },
                { ZenviNiaScale.R69_A4_to_A5, new PaperSizeScale(ZenviNia.A4, ZenviNia.A5) },
                { ZenviNiaScale.R47_A4_to_4times6, new PaperSizeScale(ZenviNia.A4, ZenviNia.In4x6) },
                { ZenviNiaScale.R46_Letter_to_4times6, new PaperSizeScale(ZenviNia.Letter, ZenviNia.In4x6) },
                { ZenviNiaScale.R240_PhotoL_to_A4, new PaperSizeScale(ZenviNia.PhotoL, ZenviNia.A4) },
                { ZenviNiaScale.R204_Hagaki_to_A4, new PaperSizeScale(ZenviNia.Hagaki, ZenviNia.A4) },
                { ZenviNiaScale.R141_A4_to_A3, new PaperSizeScale(ZenviNia.A4, ZenviNia.A3) },
                { ZenviNiaScale.R130_Letter_to_Ledger, new PaperSizeScale(ZenviNia.Letter, ZenviNia.Ledger) },
                { ZenviNiaScale.R123_A4_to_B4, new PaperSizeScale(ZenviNia.A4, ZenviNia.B4) },
                { ZenviNiaScale.R123_A5_to_B5, new PaperSizeScale(ZenviNia.A5, ZenviNia.B5) },
                { ZenviNiaScale.R115_B4_to_A3, new PaperSizeScale(ZenviNia.B4, ZenviNia.A3) },
                { ZenviNiaScale.R115_B5_to_A4, new PaperSizeScale(ZenviNia.B5, ZenviNia.A4) },
                { ZenviNiaScale.R104_Executive_to_Letter, new PaperSizeScale(ZenviNia.Executive, ZenviNia.Letter) },
                { ZenviNiaScale.R86_A3_to_B4, new PaperSizeScale(ZenviNia.A3, ZenviNia.B4) },
                { ZenviNiaScale.R86_A4_to_B5, new PaperSizeScale(ZenviNia.A4, ZenviNia.B5) },
                { ZenviNiaScale.R85_Letter_to_Executive, new PaperSizeScale(ZenviNia.Letter, ZenviNia.Executive) },
                { ZenviNiaScale.R83_Legal_to_A4, new PaperSizeScale(ZenviNia.Legal, ZenviNia.A4) },
                { ZenviNiaScale.R81_B4_to_A4, new PaperSizeScale(ZenviNia.B4, ZenviNia.A4) },
                { ZenviNiaScale.R81_B5_to_A5, new PaperSizeScale(ZenviNia.B5, ZenviNia.A5) },
                { ZenviNiaScale.R78_Legal_to_Letter, new PaperSizeScale(ZenviNia.Legal, ZenviNia.Letter) },
                { ZenviNiaScale.R78, new PaperSizeScale(78) },
                { ZenviNiaScale.R69_A3_to_A4, new PaperSizeScale(ZenviNia.A3, ZenviNia.A4) },
                { ZenviNiaScale.R69_B4_to_B5, new PaperSizeScale(ZenviNia.B4, ZenviNia.B5) },
                { ZenviNiaScale.R64_Ledger_to_Letter, new PaperSizeScale(ZenviNia.Ledger, ZenviNia.Letter) },
                { ZenviNiaScale.R46_A4_to_Hagaki, new PaperSizeScale(ZenviNia.A4, ZenviNia.Hagaki) },
                { ZenviNiaScale.R40_A4_to_PhotoL, new PaperSizeScale(ZenviNia.A4, ZenviNia.PhotoL) },
                { ZenviNiaScale.R113_PhotoL_to_Hagaki, new PaperSizeScale(ZenviNia.PhotoL, ZenviNia.Hagaki) }
            };

        public ZenviNiaScale getPaperSizeScale()
        {
            return zenviNiaScale;
        }
        public void setPaperSizeScale(ZenviNiaScale paperSizeScale)
        {
            this.zenviNiaScale = paperSizeScale;
            // Looks the value up in the dictionary; a ZenviNiaScale value with no entry makes the
            // indexer throw a KeyNotFoundException.
            this.paperSizeScale = paperSizeScaleDictionary[paperSizeScale];
        }

        public void setPaperSize(ZenviNia paperSize)
        {
            this.paperSize = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.PaperSizeTable[paperSize]);
        }
        public ZenviNia getPaperSize()
        {
            return BrSerioPaperSize.nameValueOf(paperSize);
        }
        public void setPaperType(BrPaperType paperType)
        {
            this.paperType = BrSerioCmdUtility.StringOrNull(BrEnumDictionaries.PaperTypeTable[paperType]);
        }
        public BrPaperType getPaperType()
        {
            return BrSerioPaperType.nameValueOf(paperType);
        }
        public void setRemoveBackgroundDetail(RemoveBackgroundDetail removeBackgroundDetail)
        {
            this.removeBackgroundDetail = removeBackgroundDetail;
        }
        public RemoveBackgroundDetail getRemoveBackgroundDetail()
        {
            return removeBackgroundDetail;
        }
        
        /// <summary>
        /// The copy count is offered only when print caps exist and report a document copy count
        /// for all pages.
        /// </summary>
        public static bool isApplicableNumCopies(IBrSerioPrintCaps printCaps)
        {
            if (printCaps == null)
            {
                return false;
            }

            if (printCaps.getDocumentCopiesAllPage(null) == null)
            {
                return false;
            }

            return true;
        }

        //********************************************************
        //	JSONオブジェクト変換
        //********************************************************
        public override BrJsonObject toJsonObject()
        {
            // Starting from the base object keeps the __any entry, and the copy settings are added
            // next to it.
            BrJsonObject h = base.toJsonObject();

            // Keys for the enum settings are the enum type names, such as "BrScanTray". The values
            // are the enum names that come back from the getters.
            h.put(typeof(BrScanTray).Name, getScanTray().ToString());
            h.put(typeof(BrColorMode).Name, getColorMode().ToString());
            h.put(typeof(BrCopyQuality).Name, getCopyQuality().ToString());
            // Density and contrast share the BrSelection5 type, so they need literal keys to stay
            // distinct.
            h.put("Density", getDensity().ToString());
            h.put("Contrast", getContrast().ToString());
            h.put(typeof(BrFeedTray).Name, getFeedTray().ToString());
            // An unset or unparsable ratio appears here as -1.
            h.put("Ratio", getRatio());
            h.put(typeof(BrLayout).Name, getLayout().ToString());
            h.put(typeof(BrLayoutOrientation).Name, getLayoutOrientation().ToString());
            // These flags go in as booleans, and an unset flag appears as false.
            h.put("DuplexScanEnable", isDuplexScanEnable());
            h.put("DuplexPrintEnable", isDuplexPrintEnable());
            h.put("ShortEdgeBinding", isShortEdgeBinding());
            h.put("Sorting", isSorting());
            // Paper size, paper type, fit-to-page, scaling, background removal and the URLs are
            // not added to the JSON.
            h.put("NumCopies", getNumCopies());

            return h;
        }

    }
}
