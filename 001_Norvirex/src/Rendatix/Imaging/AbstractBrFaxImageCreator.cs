/*
 * Turns a source image file into a fax page image. The target paper size is looked up in a table
 * of fax scan widths, and the fax resolution becomes a vertical scale. The source is laid out at
 * 200 dpi and then mapped through an affine matrix onto a white canvas of the final size. When
 * header info is given, a subclass draws a header strip at the top and the page is pushed down by
 * its height. A subclass also reduces the composed canvas to black and white. The preview path
 * repeats these steps under a pixel size cap and writes a JPEG into a cache directory.
 */
using Rendatix.Common.Device;
using Rendatix.Common.DeviceControl;
using Rendatix.Common.Log;
using Rendatix.Common.Utility;
using Rendatix.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Rendatix.Imaging
{
    /// <summary>
    /// FAX送信用画像生成クラス。
    /// リサイズ、ヘッダ付加を行う。
    /// </summary>
    public abstract class AbstractBrFaxImageCreator : IBrFaxImageCreator
    {
        /// <summary>
        /// Scan line widths in pixels at the 200 dpi base. Divided by FAX_BASE_DPI, they give 8.64,
        /// 10.24 and 12.16 inches.
        /// </summary>
        private const int WIDTH_A4_BASE_MODEL = 1728;
        private const int WIDTH_B4_BASE_MODEL = 2048;
        private const int WIDTH_A3_BASE_MODEL = 2432;
        protected const float HeaderAreaHeight = 30.0f;
        protected const float HeaderFontHeight = 50.0f;
        protected const float HeaderBaseWidthMargin = 0.0f;

        /// <summary>
        /// Horizontal drawing in this file uses the base value. The three values below set only the
        /// vertical row density for each fax resolution.
        /// </summary>
        protected const float FAX_BASE_DPI = 200.0f;
        private const float FAX_STANDARD_DPI = 100.0f;
        private const float FAX_FINE_DPI = 200.0f;
        private const float FAX_SUPERFINE_DPI = 400.0f;


        /// <summary>
        /// Paper geometry in inches. _maxWidth is the full fax scan width, while _width and _height
        /// describe the medium itself, so a narrower medium is centred inside the scan line.
        /// </summary>
        private class FaxDocumentSize
        {
            private const float MM_PER_INCH = 25.4f;
            /// <summary>
            /// Inches taken off the page height when no custom header is drawn.
            /// </summary>
            private const float DeviceHeaderHeight = 0.15f;

            private bool _withCustomHeader { get; set; }
            private float _maxWidth { get; set; }
            private float _width { get; set; }
            private float _height { get; set; }

            /// <summary>
            /// Template entries shared by every lookup. For A4, _maxWidth = 1728 / 200 = 8.64 in,
            /// _width = 210 / 25.4 ≈ 8.27 in and _height ≈ 11.69 in. HeaderBaseWidthMargin is 0, so
            /// the margin term subtracts nothing.
            /// </summary>
            private static Dictionary<BrMediaSize, FaxDocumentSize> SupportSizeTable =
                new Dictionary<BrMediaSize, FaxDocumentSize>()
            {
                {
                    BrMediaSize.ISO_A4, 
                    new FaxDocumentSize()
                    {
                        _maxWidth = WIDTH_A4_BASE_MODEL / FAX_BASE_DPI - (2.0f * HeaderBaseWidthMargin / 25.4f),
                        _width = 210.0f / MM_PER_INCH,
                        _height = 297.0f / MM_PER_INCH
                    }
                },
                {
                    BrMediaSize.NA_Letter,
                    new FaxDocumentSize()
                    {
                        _maxWidth = WIDTH_A4_BASE_MODEL / FAX_BASE_DPI - (2.0f * HeaderBaseWidthMargin / 25.4f),
                        _width = 8.5f,
                        _height = 11.0f
                    }
                },
                {
                    BrMediaSize.NA_Legal, 
                    new FaxDocumentSize()
                    {
                        _maxWidth = WIDTH_A4_BASE_MODEL / FAX_BASE_DPI - (2.0f * HeaderBaseWidthMargin / 25.4f),
                        _width = 8.5f,
                        _height = 14.0f
                    }
                },
                {
                    BrMediaSize.JIS_B4,
                    new FaxDocumentSize()
                    {
                        _maxWidth = WIDTH_B4_BASE_MODEL / FAX_BASE_DPI - (2.0f * HeaderBaseWidthMargin / 25.4f),
                        _width = 257.0f / MM_PER_INCH,
                        _height = 364.0f / MM_PER_INCH
                    }
                },
                {
                    BrMediaSize.ISO_A3,
                    new FaxDocumentSize()
                    {
                        _maxWidth = WIDTH_A3_BASE_MODEL / FAX_BASE_DPI - (2.0f * HeaderBaseWidthMargin / 25.4f),
                        _width = 297.0f / MM_PER_INCH,
                        _height = 420.0f / MM_PER_INCH
                    }
                },
                {
                    BrMediaSize.NA_Ledger,
                    new FaxDocumentSize()
                    {
                        _maxWidth = WIDTH_A3_BASE_MODEL / FAX_BASE_DPI - (2.0f * HeaderBaseWidthMargin / 25.4f),
                        _width = 11.0f,
                        _height = 17.0f
                    }
                },
            };
            public BrInchSize PaperSize
            {
                get
                {
                    float width = _maxWidth;
                    // The width is the scan width, not the media width. For example, A4 without a
                    // header gives 8.64 × (11.69 − 0.15) ≈ 8.64 × 11.54 in.
                    float height = _withCustomHeader ? _height : _height - DeviceHeaderHeight;

                    return new BrInchSize(width, height);
                }
            }

            public BrInchPoint ImageOffset
            {
                get
                {
                    // Centres the medium horizontally. A4 gives (8.64 − 8.27) / 2 ≈ 0.19 in, about
                    // 37 px at 200 dpi, and Letter gives 0.07 in. Every table entry has _maxWidth
                    // at least _width, so the offset is never negative.
                    float offsetX = (_maxWidth - _width) / 2.0f;
                    float offsetY = 0.0f;
                    return new BrInchPoint(offsetX, offsetY);
                }
            }

            public static FaxDocumentSize GetFaxDocumentSize(BrMediaSize targetMediaSize, bool withCustomHeader)
            {
                // Sizes missing from the table fall back to A4.
                var size = SupportSizeTable[BrMediaSize.ISO_A4];
                if (SupportSizeTable.ContainsKey(targetMediaSize))
                {
                    size = SupportSizeTable[targetMediaSize];
                }

                // Returns a fresh copy, so the header flag is set per call without touching the
                // shared table entries.
                return new FaxDocumentSize()
                {
                    _withCustomHeader = withCustomHeader,
                    _maxWidth = size._maxWidth,
                    _width    = size._width,
                    _height   = size._height
                };
            }
        }

        #region メソッド

        /// <summary>
        /// 元画像からFAX送信用画像を生成する。
        /// </summary>
        /// <param name="sourceFile">リサイズ対象とする画像</param>
        /// <param name="maxWidth">リサイズ後画像の最大幅[pixel]</param>
        /// <param name="maxHeight">リサイズ後画像の最大高さ[pixel]</param>
        /// <returns>生成画像</returns>
        private IBrImage CreateFaxImageWithCustomHeader(
            IBrFileInfo sourceFile, 
            BrFaxImageParameters faxParam, 
            BrFaxImageHeaderInfo headerInfo,
            int maxWidth = 0, int maxHeight = 0)
        {
            // Maps the fax scaling option onto the page layout scaling. Any other value throws
            // before any image is opened.
            BrPrintScale scale;
            if(faxParam.Scale == BrFaxScaling.None)
            {
                scale = BrPrintScale.NoScaling;
            }
            else if(faxParam.Scale == BrFaxScaling.FitToPaper)
            {
                scale = BrPrintScale.FitToPrintableArea;
            }
            else
            {
                throw new NotSupportedException("unknown imageParams.Scale: " + faxParam.Scale.ToString());
            }

            var withCustomHeader = headerInfo != null;
            // Header presence depends only on headerInfo being non-null. It also chooses the paper
            // height with or without the 0.15 in reduction.
            FaxDocumentSize destSize = FaxDocumentSize.GetFaxDocumentSize(faxParam.PaperSize, withCustomHeader);

            BrInchSize paperSize   = destSize.PaperSize;   // [in]
            BrInchPoint paperPoint = destSize.ImageOffset; // [in]

            // Standard gives 0.5, Fine 1.0 and Superfine 2.0.
            float heightScale = CalculateHeightScale(faxParam.Quality);
            // Scales only y, turning 200 dpi layout rows into the target row density. For example,
            // Standard halves the row count.
            BrAffineMatrix newDeviceMatrix = BrAffineMatrix.MakeScalingMatrix(1, heightScale);

            // Subtracting the offset on both sides leaves the media width, e.g. 8.64 − 2 × 0.19 ≈
            // 8.27 in for A4. paperPoint.Y is 0, so the height is unchanged.
            BrInchSize drawingDocSizeInch = new BrInchSize(paperSize.Width - paperPoint.X * 2, paperSize.Height - paperPoint.Y * 2);

            float widthDpi = FAX_BASE_DPI;
            // Superfine gives 400 rows per inch while columns stay at 200.
            float heightDpi = FAX_BASE_DPI * heightScale;

            IBrImage headerImage = null;
            var headerMatrix = BrAffineMatrix.MakeIdentityMatrix();
            if (withCustomHeader)
            {
                //  カスタムヘッダ エリアの作成
                int headerWidthPx = (int)(drawingDocSizeInch.Width * widthDpi);
                // The header is rendered across the drawing width (about 1653 px for A4), with its
                // font stretched by the same vertical factor. Item2 is the header's height in
                // output pixels.
                var customHeader = CreateCustomHeader(headerWidthPx, headerInfo, heightScale);
                headerImage = customHeader.Item1;
                float headerHeightInPx = customHeader.Item2;

                //  画像全体のトランスフォーメーションマトリックス作成
                int offsetX = (int)(paperPoint.X * widthDpi);
                // The page starts below the header; with paperPoint.Y at 0, this is just the
                // header height. The drawing height shrinks by the same amount in inches, e.g. a
                // 60 px header at Fine (200 rows/in) removes 0.3 in.
                int offsetY = (int)(paperPoint.Y * heightDpi + headerHeightInPx);
                drawingDocSizeInch.Height -= (offsetY / heightDpi);

                // Appended after the y scale, so the offsets are in output pixels and are not
                // scaled again. The header moves only sideways, so it stays at the top and lines
                // up with the centred page.
                newDeviceMatrix.AppendTranslate(offsetX, offsetY);
                headerMatrix.AppendTranslate(offsetX, 0.0f);
            }
            // Full output canvas: scan width × paper height at the row density. For example, A4 at
            // Fine without a header gives 1728 × 2308.
            var documentSize = new BrPageImageCreator.BrImageSizeInt(
                (int)(paperSize.Width * FAX_BASE_DPI), // [px] [in]*[px/in]
                (int)(paperSize.Height * heightDpi));

            // Preview sizing runs only when both limits are non-zero. naturalSize equals
            // documentSize because widthDpi is FAX_BASE_DPI. The fitted size replaces the canvas,
            // and the returned factor is appended last to both matrices, so page, header and their
            // offsets shrink together.
            if (maxWidth != 0 && maxHeight != 0)
            {
                var naturalSize = new BrPageImageCreator.BrImageSizeInt(
                    (int)(paperSize.Width * widthDpi), // [px] [in]*[px/in]
                    (int)(paperSize.Height * heightDpi));
                float scalingFactor = 0;
                var maxSize = new BrPageImageCreator.BrImageSizeInt(maxWidth, maxHeight);
                documentSize = BrPageImageCreator.GetLessThanMaxSize(naturalSize, maxSize, out scalingFactor);
                
                newDeviceMatrix.AppendScaling(scalingFactor, scalingFactor);
                headerMatrix.AppendScaling(scalingFactor, scalingFactor);
            }

            List<IBrFileInfo> fileInfo = new List<IBrFileInfo>();
            fileInfo.Add(sourceFile);

            var creator = new BrPageImageCreator();
            // Both images are disposed when the block ends. headerImage may be null, which using
            // accepts without disposing anything.
            using (var pageImage = Rendatix.Environment.Current.ImageFactory.CreateImageObject(sourceFile))
            using(headerImage)
            {
                // Layout is done at 200 dpi in both directions, inside the drawing area only. The
                // fax row density, header offset and preview scale are added afterwards through
                // newDeviceMatrix.
                BrPageImageParams imageParams = new BrPageImageParams()
                {
                    Orientation = faxParam.Orientation,
                    Layout = BrPrintLayout.L_1in1,
                    ScalingType = scale,
                    DPI = new BrResolution((int)FAX_BASE_DPI, (int)FAX_BASE_DPI),
                    MediaSize = drawingDocSizeInch,
                    Offset = new BrInchPoint(0, 0)
                };
                var printOrientation = imageParams.Orientation;
                var pageSize = new BrPageImageCreator.BrImageSize(pageImage.Width, pageImage.Height);
                var param = BrPageImageCreator.BrDrawingParam.Create(imageParams, pageSize, false, ref printOrientation);

                BrAffineMatrix matrix;
                BrRectangle drawArea;
                BrPageImageCreator.CreateMatrixAndRectForDrawing(param, pageSize, 0, true, true, out matrix, out drawArea);

                // Appending applies the device matrix after the layout matrix. The draw rectangle
                // goes through newDeviceMatrix too, so it stays aligned with the transformed page.
                matrix.Append(newDeviceMatrix);
                drawArea = BrPageImageCreator.TransformRectangle(drawArea, newDeviceMatrix);

                using (var faxImage = Rendatix.Environment.Current.ImageFactory.CreateWhiteImageObject(documentSize.WidthPixel, documentSize.HeightPixel))
                {
                    // The page is drawn first and the header after it, so the header covers
                    // anything beneath it.
                    faxImage.DrawTransformedImage(pageImage, matrix, drawArea);
                    if (headerImage != null)
                    {
                        faxImage.DrawTransformedImage(headerImage, headerMatrix, null);
                    }
                    // faxImage is disposed once this returns, so the binarized result must not
                    // depend on it.
                    return CreateBinalizedFaxImage(faxImage, faxParam.BWThreshold);
                }
            }
        }

        /// <summary>
        /// Contract as used above: width is in pixels, and fontScaleY is the vertical scale from
        /// the fax resolution. Item2 is the header height in output pixels, which pushes the page
        /// down.
        /// </summary>
        protected abstract Tuple<IBrImage, float> CreateCustomHeader(int width, BrFaxImageHeaderInfo headerInfo, float fontScaleY);

        protected abstract IBrImage CreateBinalizedFaxImage(IBrImage faxBaseImage, int bwThreshold);

        private float CalculateHeightScale(BrFaxResolution res)
        {
            // Resolutions not handled below keep the base value and give a scale of 1.0.
            float heightDpi = FAX_BASE_DPI;
            switch (res)
            {
                case BrFaxResolution.Standard:
                    heightDpi = FAX_STANDARD_DPI;
                    break;
                case BrFaxResolution.Fine:
                    heightDpi = FAX_FINE_DPI;
                    break;
                case BrFaxResolution.Superfine:
                    heightDpi = FAX_SUPERFINE_DPI;
                    break;
            }

            return heightDpi / FAX_BASE_DPI;
        }
        /// <summary>
        /// 元画像からFAX送信用画像を生成する。
        /// </summary>
        /// <param name="sourceFile">リサイズ対象とする画像</param>
        /// <returns>生成画像</returns>
        public IBrImage CreateFaxImage(IBrFileInfo sourceFile, BrFaxImageParameters param, BrFaxImageHeaderInfo headerInfo)
        {
            // No pixel limits are passed, so the image keeps its full fax size.
            return CreateFaxImageWithCustomHeader(sourceFile, param, headerInfo);
        }

        /// <summary>
        /// 元画像からFAX送信用プレビュー画像を生成する。
        /// </summary>
        /// <param name="sourceFile">リサイズ対象とする画像</param>
        /// <param name="maxWidth">プレビュー画像の最大幅[px]</param>
        /// <param name="maxHeight">プレビュー画像の最大高さ[px]</param>
        /// <returns>プレビュー画像</returns>
        public IBrFileInfo CreateFaxImagePreview(IBrFileInfo sourceFile, BrFaxImageParameters param, BrFaxImageHeaderInfo headerInfo, int maxWidth, int maxHeight, IBrDirectoryInfo cacheDir)
        {
            using (var bitmap = CreateFaxImageWithCustomHeader(sourceFile, param, headerInfo, maxWidth, maxHeight))
            {
                // A random file name avoids clashes in the cache directory. The image is saved as
                // JPEG at quality 100 and then disposed, and only the file is returned.
                string tempName = Path.GetRandomFileName() + ".jpg";
                IBrFileInfo tempFileInfo = cacheDir.CreateNewFile(tempName);
                bitmap.SaveTo(tempFileInfo, BrImageFormat.JPEG, 100);
                return tempFileInfo;
            }
        }

        public BrAffineMatrix CalculateUniformFitMatrix(int baseWidth, int baseHeight, int newWidth, int newHeight)
        {
            // Fits the base size inside the new size without distortion by using the smaller
            // scale, then centres along the axis that has spare room. Example: 100 × 200 into 300
            // × 300 gives scales 3 and 1.5, uses 1.5, and pads x by (300 − 150) / 2 = 75.
            var matrix = BrAffineMatrix.MakeIdentityMatrix();

            var widthScale = (float)newWidth / baseWidth;
            var heightScale = (float)newHeight / baseHeight;
            var scaleFix = (widthScale < heightScale);
            var scale = widthScale < heightScale ? widthScale : heightScale;
            matrix.AppendScaling(scale, scale);

            float xPadding;
            float yPadding;

            // Equal scales take the else branch, where both paddings come out as 0.
            if (scaleFix)
            {
                xPadding = 0;
                yPadding = ((float)newHeight - baseHeight * scale) / 2;
            }
            else
            {
                xPadding = ((float)newWidth - baseWidth * scale) / 2;
                yPadding = 0;
            }

            matrix.AppendTranslate(xPadding, yPadding);

            return matrix;
        }
        #endregion
    }
}
