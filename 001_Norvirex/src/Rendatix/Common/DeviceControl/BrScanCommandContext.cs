/*
 * Holds every scan setting sent to the device and derives the pixel scan area from the paper size,
 * the margins, the alignment and what the scanner reports. The constructor sets A4 defaults at 300
 * dpi. UpdateWithScanKeyInformation overwrites settings from a scan-key request, and validate
 * clamps the numeric ranges. setDocumentSize seeds Area from the paper size, and finalizeScanArea
 * then fits it to the scanner's maximum dimensions. The static CalculateScanArea and
 * CalculateFinalScanInfo do a similar calculation on values passed in, without changing any
 * context.
 */
using System;
using System.Collections.Generic;
using Rendatix.Common.Device;

namespace Rendatix.Common.DeviceControl
{
    public class BrScanCommandContext : BrScanCommandParameters
    {
        /// <summary>
        /// Used to convert millimetre margins and sizes to pixels: pixels = mm / 25.4 × dpi.
        /// </summary>
        private const double MM_PER_INCH = 25.4;
        private const int DEFAULT_DPI_WIDTH = 300;
        private const int DEFAULT_DPI_HEIGHT = 300;
        private const double DEFAULT_DOCUMENTSIZE_WIDTH = 210;
        private const double DEFAULT_DOCUMENTSIZE_HEIGHT = 297;

        public BrScanProtocolGeneration scanProtocol;
        
        public BrCountrySpec Region;
        public BrVerticalAlignment vFBAlignment;
        public BrHorizontalAlignment hFBAlignment;
        public BrVerticalAlignment vADFAlignment;
        public BrHorizontalAlignment hADFAlignment;
        public BrScannerModelSize modelSize;
        public BrScannerModelType modelType;
        public BrScanDocumentSideMargin sideMargin;
        public bool AutoDocumentSizeScan;
        public BrMediaSize documentSize;
        /// <summary>
        /// Derived once in the constructor from the A4 defaults and the margins; later changes to
        /// size or resolution do not update it.
        /// </summary>
        public BrScanSize realScanSize;
        public BrScanArea Area;
        public BrScanMode Mode;
        public BrDuplex duplex;
        public BrScanPaperSource paperSource;
        public BrScanResolution resolution;
        public BrScanDataCompression Compression;
        public BrScanJpegQuality Jpeg;
        public BrScanSpecialMode Special;
        public int brightness;
        public int contrast;
        /// <summary>
        /// -1 means no ground color correction is requested; see UpdateWithScanKeyInformation.
        /// </summary>
        public int groundColorCorrectionLevel;
        public List<BrScanErrorDetect> detectErrors;

        // デフォルトｺﾝｽﾄﾗｸﾀ
        public BrScanCommandContext()
        {
            // プロトコル世代
            scanProtocol = BrScanProtocolGeneration.ScanProtocol_2014_2;

            // 仕向け地。
            Region = BrCountrySpec.Japan;

            // FB原稿化された原稿のスキャン位置を一致させる。
            vFBAlignment = BrVerticalAlignment.Top;

            // FB原稿化された原稿のスキャン位置を一致させる。
            hFBAlignment = BrHorizontalAlignment.Center;

            // ADFの傾き防止により
            // ADFでのスキャンの原点は常に左上とする
            vADFAlignment = BrVerticalAlignment.Top;

            // ADFのスキャン位置合わせ
            hADFAlignment = BrHorizontalAlignment.Center;

            // スキャナモデルサイズ (ハード特性情報)。
            modelSize = BrScannerModelSize.A4;

            // スキャナモデル種別 (ハード特性情報)。
            modelType = BrScannerModelType.MFCScanner;

            // Must be created before realScanSize, which subtracts twice its width and height. For
            // example, a hypothetical 3 mm margin gives a width of (210 − 6) / 25.4 × 300 = 2409
            // pixels.
            sideMargin = new BrScanDocumentSideMargin();

            // Document scanners force this to false in UpdateWithScanKeyInformation and use
            // CORNER_SCAN instead.
            AutoDocumentSizeScan = false;

            // ドキュメントサイズデフォルト(?)。
            documentSize = BrMediaSize.ISO_A4;

            // Realドキュメントサイズは、内部計算で取得される余白を
            // デフォルトドキュメントサイズから減して取得する。
            realScanSize = new BrScanSize
            {
                Width = (int)((DEFAULT_DOCUMENTSIZE_WIDTH - (2.0 * sideMargin.Width)) / MM_PER_INCH * DEFAULT_DPI_WIDTH),
                Height = (int)((DEFAULT_DOCUMENTSIZE_HEIGHT - (2.0 * sideMargin.Height)) / MM_PER_INCH * DEFAULT_DPI_HEIGHT)
            };

            // デフォルトスキャンエリア
            Area = new BrScanArea();

            // 色 (カラー)。
            Mode = BrScanMode.CGRAY;

            // 両面印刷の設定初期値 (片面)。
            duplex = BrDuplex.Simplex;

            // 原稿送り方式の設定初期値 (自動)。
            paperSource = BrScanPaperSource.AUTO;

            // 解像度のデフォルト値
            resolution = new BrScanResolution(DEFAULT_DPI_WIDTH, DEFAULT_DPI_HEIGHT);

            // 圧縮プロトコルの設定初期値
            // GoodFax仕様から、グレイとカラーのみ圧縮させる。
            Compression = BrScanDataCompression.JPEG;

            // 圧縮する場合のJPEG品質。
            Jpeg = BrScanJpegQuality.MID;

            // スペシャルスキャンの設定初期値 (通常スキャン)
            Special = BrScanSpecialMode.NORMAL_SCAN;

            // 濃度(明るさ)パラメータ初期値。
            brightness = 50;

            // コントラスト初期値。
            contrast = 50;

            // グラウンドカラーコレクション初期値。
            // (要求データで補正を行わない)
            groundColorCorrectionLevel = -1;

            // エラー・リトライチューン情報
            detectErrors = null;
        }

        /// <summary>
        /// Contrast and brightness are clamped to 0 to 100. The correction level is only capped at
        /// 255, so the value -1, which means no correction, passes unchanged.
        /// </summary>
        public void validate()
        {
            if (this.contrast < 0)
            {
                this.contrast = 0;
            }
            else if (this.contrast > 100)
            {
                this.contrast = 100;
            }

            if (this.brightness < 0)
            {
                this.brightness = 0;
            }
            else if (this.brightness > 100)
            {
                this.brightness = 100;
            }

            if (this.groundColorCorrectionLevel > 255)
            {
                this.groundColorCorrectionLevel = 255;
            }
        }

        /// <summary>
        /// Uses the current resolution, so resolution must be set first. Area starts at 0,0 and its
        /// ends are the paper dimensions times the dpi, truncated to int. The paper size must have
        /// an entry in PaperSizes.
        /// </summary>
        public void setDocumentSize(BrMediaSize ds)
        {
            BrDeviceMasterData.BrPaper paper = BrDeviceMasterData.BrPaper.PaperSizes[ds];

            documentSize = ds;

            this.Area.XStart = 0;
            this.Area.XEnd = (int)(paper.Width * this.resolution.Width);
            this.Area.YStart = 0;
            this.Area.YEnd = (int)(paper.Height * this.resolution.Height);
        }

        public void finalizeScanArea(BrScannerInformation scannerInformation)
        {
            // 余白分を計算する
            int vForSide = this.modelType == BrScannerModelType.DocumentScanner ? 0 :
                ((int)((double)sideMargin.Width / MM_PER_INCH * scannerInformation.mResolution.Height) + 1) / 2 * 2;
            // Both margins are converted to pixels with the vertical resolution and rounded up to
            // an even number. For example, 3 mm at 300 dpi is 35.4, then 35, then 36. Document
            // scanners use no margin.
            int hForSide = this.modelType == BrScannerModelType.DocumentScanner ? 0 :
                ((int)((double)sideMargin.Height / MM_PER_INCH * scannerInformation.mResolution.Height) + 1) / 2 * 2;

            // The margin is removed from both sides of the area set earlier by setDocumentSize.
            int width = this.Area.XEnd - this.Area.XStart - 2 * vForSide;
            int height = this.Area.YEnd - this.Area.YStart - 2 * hForSide;

            // Only this branch reads this.paperSource. The ADF/FB choice below follows
            // scannerInformation.mSource. A business card on the flatbed has its width and height
            // swapped.
            if (this.paperSource == BrScanPaperSource.FB && this.documentSize == BrMediaSize.BusinessCard)
            {
                int tmp = width;
                width = height;
                height = tmp;
            }

            // Width is rounded up to a multiple of 16, for example 2409 becomes 2416. If that
            // exceeds the scanner's maximum, it is clamped and rounded down instead, so 2550
            // becomes 2544.
            width = ((width + 15) / 16) * 16;

            if (scannerInformation.mMaxWidthPixel < width)
            {
                width = scannerInformation.mMaxWidthPixel;
                width = width / 16 * 16;
            }

            // ADF 原稿スキャン
            if (scannerInformation.mSource == BrScanPaperSource.ADF)
            {
                // Places the width within the maximum scan width. Center is also the fallback:
                // with a maximum of 2550 and a width of 2416, XStart is 67 and XEnd is 2483.
                switch (this.hADFAlignment)
                {
                    case BrHorizontalAlignment.Left:
                        Area.XStart = 0;
                        Area.XEnd = Area.XStart + width;
                        break;
                    case BrHorizontalAlignment.Center:
                    default:
                        Area.XStart = (scannerInformation.mMaxWidthPixel - width) / 2;
                        Area.XEnd = Area.XStart + width;
                        break;
                    case BrHorizontalAlignment.Right:
                        Area.XStart = scannerInformation.mMaxWidthPixel - width;
                        Area.XEnd = scannerInformation.mMaxWidthPixel;
                        break;
                }

                // No case changes anything, so ADF areas always start at row 0, and the height is
                // not clamped to mMaxHeightPixel.
                switch (this.vADFAlignment)
                {
                    case BrVerticalAlignment.Top:
                        break;
                    case BrVerticalAlignment.Center:
                        break;
                    case BrVerticalAlignment.Bottom:
                        break;
                }

                Area.YStart = 0;
                Area.YEnd = height;
            }
            else // FB ガラス上の原稿スキャン
            {
                switch (this.hFBAlignment)
                {
                    case BrHorizontalAlignment.Left:
                        Area.XStart = 0;
                        Area.XEnd = Area.XStart + width;
                        break;
                    case BrHorizontalAlignment.Center:
                    default:
                        Area.XStart = (scannerInformation.mMaxWidthPixel - width) / 2;
                        Area.XEnd = Area.XStart + width;
                        break;
                    case BrHorizontalAlignment.Right:
                        Area.XStart = scannerInformation.mMaxWidthPixel - width;
                        Area.XEnd = scannerInformation.mMaxWidthPixel;
                        break;
                }

                // Only flatbed height is clamped to the scanner maximum, and it is not rounded to
                // 16.
                if (scannerInformation.mMaxHeightPixel < height)
                {
                    height = scannerInformation.mMaxHeightPixel;
                }

                // Top is also the fallback. Center and Bottom position the height within
                // mMaxHeightPixel.
                switch (this.vFBAlignment)
                {
                    case BrVerticalAlignment.Top:
                    default:
                        Area.YStart = 0;
                        Area.YEnd = height;
                        break;
                    case BrVerticalAlignment.Center:
                        Area.YStart = (scannerInformation.mMaxHeightPixel - height) / 2;
                        Area.YEnd = Area.YStart + height;
                        break;
                    case BrVerticalAlignment.Bottom:
                        Area.YStart = scannerInformation.mMaxHeightPixel - height;
                        Area.YEnd = scannerInformation.mMaxHeightPixel;
                        break;
                }
            }
        }

        /// <summary>
        /// Color-gray mode selects JPEG at MID quality; every other mode turns compression off and
        /// leaves Jpeg as it was. Values are copied without clamping, so validate() still applies
        /// afterwards.
        /// </summary>
        public void UpdateWithScanKeyInformation(BrScanKeyInformation keyInfo, BrScanCommandDeviceConfiguration config)
        {
            Mode = keyInfo.Mode;

            if (Mode == BrScanMode.CGRAY)
            {
                Compression = BrScanDataCompression.JPEG;
                Jpeg = BrScanJpegQuality.MID;
            }
            else
            {
                Compression = BrScanDataCompression.NONE;
            }

            brightness = keyInfo.Brightness;
            contrast = keyInfo.Contrast;
            groundColorCorrectionLevel = keyInfo.GroundColorCorrection ? keyInfo.GroundColorCorrectionLevel : -1;

            //-----// Update with device information...

            documentSize = keyInfo.DocumentSize;
            duplex = keyInfo.Duplex;

            // Duplex needs the ADF. Simplex goes back to AUTO, which later becomes ADF in the
            // document-check request.
            if (duplex != BrDuplex.Simplex)
            {
                paperSource = BrScanPaperSource.ADF;
            }
            else
            {
                paperSource = BrScanPaperSource.AUTO;
            }

            // On a document scanner, auto size, skew adjustment or an undefined long-edge size
            // switches to CORNER_SCAN with auto size off. If none of them is set, both fields keep
            // their previous values.
            if (modelType == BrScannerModelType.DocumentScanner)
            {
                if (    (keyInfo.AutoDocumentSize)|| 
                        (keyInfo.SkewAdjust )||
                        (keyInfo.DocumentSize == BrMediaSize.UndefinedLongEdge)
                    )
                {
                    AutoDocumentSizeScan = false;
                    Special = BrScanSpecialMode.CORNER_SCAN;
                }
            }
            else
            {
                AutoDocumentSizeScan = keyInfo.AutoDocumentSize;
            }

            // An automatic resolution keeps the current resolution, which is the constructor
            // default unless it was changed earlier.
            if (keyInfo.ResolutionAuto == false)
            {
                resolution = keyInfo.Resolution;
            }
        }

        /// <summary>
        /// Works on a new area and leaves context.Area untouched. Width is clamped to the maximum,
        /// but unlike finalizeScanArea it is not rounded to 16; CalculateFinalScanInfo does that.
        /// </summary>
        public static BrScanArea CalculateScanArea(BrScanCommandContext context, BrScanSize scanSize, BrScannerInformation scannerInformation)
        {
            int localXStart;
            int localXEnd;
            int localYStart;
            int localYEnd;

            int width = scanSize.Width;
            int height = scanSize.Height;

            if(scannerInformation.mMaxWidthPixel < width)
            {
                width = scannerInformation.mMaxWidthPixel;
            }

            if (scannerInformation.mSource == BrScanPaperSource.ADF)
            {
                switch (context.hADFAlignment)
                {
                    case BrHorizontalAlignment.Left:
                        localXStart = 0;
                        localXEnd = localXStart + width;
                        break;
                    case BrHorizontalAlignment.Center:
                        localXStart = (scannerInformation.mMaxWidthPixel - width) / 2;
                        localXEnd = localXStart + width;
                        break;
                    case BrHorizontalAlignment.Right:
                        localXStart = scannerInformation.mMaxWidthPixel - width;
                        localXEnd = scannerInformation.mMaxWidthPixel;
                        break;
                    default:
                        // 防御的コード
                        localXStart = (scannerInformation.mMaxWidthPixel - width) / 2;
                        localXEnd = localXStart + width;
                        break;
                }

                switch (context.vADFAlignment)
                {
                    case BrVerticalAlignment.Top:
                        break;
                    case BrVerticalAlignment.Center:
                        break;
                    case BrVerticalAlignment.Bottom:
                        break;
                }

                // As in finalizeScanArea, ADF rows start at 0 and the height is neither clamped
                // nor aligned vertically.
                localYStart = 0;
                localYEnd = height;
            }
            else // FB ガラス上原稿
            {
                switch (context.hFBAlignment)
                {
                    case BrHorizontalAlignment.Left:
                        localXStart = 0;
                        localXEnd = localXStart + width;
                        break;
                    case BrHorizontalAlignment.Center:
                        localXStart = (scannerInformation.mMaxWidthPixel - width) / 2;
                        localXEnd = localXStart + width;
                        break;
                    case BrHorizontalAlignment.Right:
                        localXStart = scannerInformation.mMaxWidthPixel - width;
                        localXEnd = scannerInformation.mMaxWidthPixel;
                        break;
                    default:
                        // 防御的コード
                        localXStart = (scannerInformation.mMaxWidthPixel - width) / 2;
                        localXEnd = localXStart + width;
                        break;
                }

                // Flatbed height is clamped before vertical alignment, so Center and Bottom never
                // give a negative start.
                if (scannerInformation.mMaxHeightPixel < height)
                {
                    height = scannerInformation.mMaxHeightPixel;
                }

                switch (context.vFBAlignment)
                {
                    case BrVerticalAlignment.Top:
                        localYStart = 0;
                        localYEnd = height;
                        break;
                    case BrVerticalAlignment.Center:
                        localYStart = (scannerInformation.mMaxHeightPixel - height) / 2;
                        localYEnd = localYStart + height;
                        break;
                    case BrVerticalAlignment.Bottom:
                        localYStart = scannerInformation.mMaxHeightPixel - height;
                        localYEnd = scannerInformation.mMaxHeightPixel;
                        break;
                    default:
                        // 防御的コード
                        localYStart = 0;
                        localYEnd = height;
                        break;
                }
            }

            return (new BrScanArea
            {
                XStart = localXStart,
                XEnd = localXEnd,
                YStart = localYStart,
                YEnd = localYEnd
            });
        }

        /// <summary>
        /// The returned size keeps the true width, while the returned area is padded to a multiple
        /// of 16. For example, XStart 10 and XEnd 110 give a size width of 100 and an area of 10 to
        /// 122. Height is not changed.
        /// </summary>
        public static Tuple<BrScanSize, BrScanArea> CalculateFinalScanInfo(BrScanArea area)
        {
            BrScanSize localScanSize = new BrScanSize
            {
                Width = area.XEnd - area.XStart,
                Height = area.YEnd - area.YStart
            };
            int localWidth = ((localScanSize.Width + 15) / 16) * 16;
            int localHeight = localScanSize.Height;
            BrScanArea localScanArea = new BrScanArea();
            localScanArea.XStart = area.XStart;
            localScanArea.XEnd = localScanArea.XStart + localWidth;
            localScanArea.YStart = area.YStart;
            localScanArea.YEnd = localScanArea.YStart + localHeight;

            return Tuple.Create(localScanSize, localScanArea);
        }
    }
}
