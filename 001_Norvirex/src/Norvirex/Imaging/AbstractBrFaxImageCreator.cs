/*
 * Renders a source document file into a black-and-white fax page image. The page is laid out at a
 * 200 dpi horizontal base, squeezed vertically for Standard quality, optionally topped with a
 * header drawn by a subclass, and then binarized by a threshold or an ordered dither.
 * CreateFaxImage and CreateFaxImagePreview both go through CreateFaxImageWithCustomHeader, which
 * takes paper and margin sizes from the nested FaxDocumentSize table and the vertical scale from
 * CalculateHeightScale before drawing onto a white canvas. The preview path also shrinks the
 * canvas to caller limits and writes a JPEG into a cache directory. GetImagingInfo repeats the
 * size arithmetic without rendering.
 */
using Norvirex.Common;
using static Norvirex.Common.BrDeviceMasterData;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.IO;
using System;
using System.Collections.Generic;
using System.IO;

namespace Norvirex.Imaging
{
    /// <summary>
    /// Subclasses supply only header drawing and simple thresholding; all other state lives in
    /// static tables and constants, so instances hold no per-call data.
    /// </summary>
    public abstract class AbstractBrFaxImageCreator : IBrFaxImageCreator
    {
        /// <summary>
        /// Device scan widths in pixels at FAX_BASE_DPI. FaxDocumentSize divides them by that DPI
        /// to get the canvas width in inches, so a full-size A4, Letter or Legal page renders 1728
        /// pixels wide.
        /// </summary>
        private const int WIDTH_A4_BASE_MODEL = 1728; // 8.64 inch
        private const int WIDTH_B4_BASE_MODEL = 2048; // 10.24 inch
        private const int WIDTH_A3_BASE_MODEL = 2432; // 12.16 inch

        /// <summary>
        /// Ordered-dither thresholds for the Halftone pattern. They are indexed by pixel row modulo
        /// the outer length and column modulo the inner length, and each entry is multiplied by 100
        /// so it shares the scale of the weighted luminance sum.
        /// </summary>
        private static readonly byte[][] HalfToneDitherTable = new byte[][]
        {
            new byte[] { 160, 64, 96, 128 },
            new byte[] { 192, 0, 32, 224 },
            new byte[] { 112, 144, 176, 80 },
            new byte[] { 48, 240, 208, 16 }
        };

        /// <summary>
        /// Header height in pixels at FAX_BASE_DPI. GetImagingInfo multiplies it by the vertical
        /// scale to predict how much page height the header takes without drawing it.
        /// </summary>
        protected const float HeaderAreaHeight = 30;
        protected const float HeaderFontHeight = 50;
        protected const float HeaderBaseWidthMargin = 0;
        /// <summary>
        /// Horizontal resolution of every rendered canvas, and the vertical one before
        /// CalculateHeightScale is applied.
        /// </summary>
        protected const float FAX_BASE_DPI = 200;

        private const float FAX_STANDARD_DPI = 100;
        private const float FAX_FINE_DPI = 200;
        private const float FAX_SUPERFINE_DPI = 400;

        /// <summary>
        /// Must return the header image for the given pixel width together with its height in
        /// already vertically scaled pixels. That height is added to the page content's top offset,
        /// so a wrong value leaves a gap or makes the page overlap the header.
        /// </summary>
        protected abstract Tuple<IBrImage, float> CreateCustomHeader(int width, BrFaxImageHeaderInfo headerInfo, float fontScaleY);
        /// <summary>
        /// The caller disposes faxBaseImage right after this returns, so the returned image must
        /// not depend on it staying alive.
        /// </summary>
        protected abstract IBrImage CreateSimpleBinarizedFaxImage(IBrImage faxBaseImage, int bwThreshold);

        /// <summary>
        /// Chooses the binarization for the finished canvas. bwThreshold is used only by the Simple
        /// path, and any enum value other than the two handled ones throws.
        /// </summary>
        private IBrImage CreateBinarizedFaxImage(IBrImage faxBaseImage, BrFaxImageBinarizationPattern ditheringPattern, int bwThreshold)
        {
            switch (ditheringPattern)
            {
                case BrFaxImageBinarizationPattern.Simple:
                    return CreateSimpleBinarizedFaxImage(faxBaseImage, bwThreshold);
                case BrFaxImageBinarizationPattern.Halftone:
                    return CreateDitherAdaptedFaxImage(faxBaseImage, HalfToneDitherTable);
                default:
                    throw new NotImplementedException("Unknown BrFaxImageBinarizationPattern value: " + ditheringPattern.ToString());
            }
        }

        /// <summary>
        /// Converts the image to black and white by comparing each pixel's weighted luminance with
        /// a tiled threshold table. The image is read as ARGB8888 and the result is written to a
        /// new buffer, so the source pixels are left as read. Every output pixel is opaque and
        /// either pure black or pure white.
        /// </summary>
        private static IBrImage CreateDitherAdaptedFaxImage(IBrImage faxBaseImage, byte[][] ditherTable)
        {
            int dithWidth = ditherTable.Length;
            int dithHeight = ditherTable[0].Length;
            int[][] PtnDta = new int[dithWidth][];

            for (int j=0; j<dithWidth; j++)
            {
                PtnDta [ j ] = new int [ dithHeight ] ;

                for (int i = 0; i < dithHeight; i++)
                {
                    PtnDta[j][i] = ditherTable[j][i] * 100;
                }
            }

            byte[] px;
            BrPixels.BrColorFormat format = BrPixels.BrColorFormat.ARGB8888;
            BrPixels srcPixels;
            int pxlbaseA;
            int pxlbaseRow;
            int pxlbaseR;
            int pxlbaseU;
            int pxlBytesPerCol;
            BrPixels.BrQuantumIndex quantumIndex;

            byte[] px2;
            long row;
            long clmn;

            long distBaseA;
            long distBaseR;
            long distBaseU;
            long distBaseB;
            int B;

            srcPixels = faxBaseImage.GetPixels(format);
            px = srcPixels.PixelsData;
            quantumIndex = BrPixels.QuantumIndex(format);
            pxlbaseA = quantumIndex.A;
            pxlbaseRow = quantumIndex.R;
            pxlbaseR = quantumIndex.G;
            pxlbaseU = quantumIndex.B;
            // Bytes per pixel derived from the row stride, 4 for ARGB8888 when rows carry no
            // padding.
            pxlBytesPerCol = srcPixels.BytesPerRow / srcPixels.Width;

            // A separate output buffer keeps later pixels from reading values already overwritten;
            // bytes not touched by the loop stay zero.
            px2 = new byte[px.Length];

            for (int i = 0; i < srcPixels.Height; i++)
            {
                row = (i * srcPixels.BytesPerRow);
                for (int j = 0; j < srcPixels.Width; j++)
                {
                    clmn = (long)(row + (long)(j * pxlBytesPerCol));
                    distBaseA = clmn + pxlbaseA;
                    distBaseR = clmn + pxlbaseRow;
                    distBaseU = clmn + pxlbaseR;
                    distBaseB = clmn + pxlbaseU;
                    // Luminance weights sum to 100, giving a range of 0 to 25500. A mid-gray pixel
                    // of 128,128,128 gives 12800.
                    B = ((int)px[distBaseR] * 30) + ((int)px[distBaseU] * 59) + ((int)px[distBaseB] * 11);
                    // Black when the tiled threshold exceeds the luminance. With a table entry of
                    // 100, the threshold is 10000, so the 12800 gray pixel turns white.
                    if (PtnDta [ i % dithWidth ] [ j % dithHeight ] > B)
                    {
                        px2[distBaseA] = 255;
                        px2[distBaseR] = 0;
                        px2[distBaseU] = 0;
                        px2[distBaseB] = 0;
                    }
                    else
                    {
                        px2[distBaseA] = 255;
                        px2[distBaseR] = 255;
                        px2[distBaseU] = 255;
                        px2[distBaseB] = 255;
                    }
                }
            }
            srcPixels.PixelsData = px2;
            return Environment.Current.ImageFactory.CreateImageObject(srcPixels);
        }

        /// <summary>
        /// Lays out one page of sourceFile on a white fax canvas and binarizes it. When both
        /// maxWidth and maxHeight are non-zero, the canvas and both drawing matrices are shrunk
        /// using the scale reported by GetLessThanMaxSize. A zero in either limit keeps full fax
        /// size.
        /// </summary>
        private IBrImage CreateFaxImageWithCustomHeader(IBrFileInfo sourceFile, BrFaxImageParameters faxParam, BrFaxImageHeaderInfo headerInfo, int maxWidth = 0, int maxHeight = 0)
        {
            BrPrintScale printScale;
            switch(faxParam.Scale)
            {
                case BrFaxScaling.NoScalingAtOrigin:
                    printScale = BrPrintScale.NoScaling;
                    break;
                case BrFaxScaling.FitToPaper:
                    printScale = BrPrintScale.UniformFitToPrintableArea;
                    break;
                default:
                    throw new NotSupportedException("unknown imageParams.Scale: " + faxParam.Scale.ToString());
            }

            // A null headerInfo means no header; this also selects the taller paper height in
            // FaxDocumentSize.
            bool withCustomHeader = (headerInfo != null);
            FaxDocumentSize paperSize = FaxDocumentSize.GetFaxDocumentSize(
                faxParam.PaperSize, withCustomHeader);
            BrInchSize paperInchSize = paperSize.PaperSize;
            BrInchPoint imageInchOffset = paperSize.ImageOffset;

            // 0.5 for Standard and 1 otherwise. It compresses only the vertical axis, so rows are
            // drawn at 100 dpi while columns stay at 200.
            float scaleH = CalculateHeightScale(faxParam.Quality);
            BrAffineMatrix scalingMatrix = BrAffineMatrix.MakeScalingMatrix(1, scaleH);

            BrInchSize imageInchSize = new BrInchSize(
                paperInchSize.Width - imageInchOffset.X * 2,
                paperInchSize.Height - imageInchOffset.Y * 2);
            // Horizontal positions use 200 dpi and vertical ones use the scaled DPI, so inch
            // values on each axis must be converted with the matching variable.
            var normalDpi  = FAX_BASE_DPI;
            var scaledDpiH = FAX_BASE_DPI * scaleH;

            BrPoint paperOffset = new BrPoint(0, 0);
            // For A4 the image is centered in the 8.64 inch scan width: (8.64 - 8.268) / 2 gives
            // about 0.186 inch, and 0.186 × 200 truncates to 37 pixels.
            paperOffset.X = (int)(imageInchOffset.X * normalDpi);
            paperOffset.Y = (int)(imageInchOffset.Y * scaledDpiH);

            IBrImage headerImage = null;
            BrAffineMatrix headerMatrix = BrAffineMatrix.MakeIdentityMatrix();
            
            if (withCustomHeader)
            {
                // The header spans the document width rather than the full scan width; for A4 this
                // is 8.268 × 200, truncated to 1653 pixels.
                int headerWidth = (int)(imageInchSize.Width * normalDpi);
                
                var tup = this.CreateCustomHeader(headerWidth, headerInfo, scaleH);
                headerImage = tup.Item1;

                // The page content is pushed down by the header height. The remaining printable
                // height is reduced by the whole vertical offset converted back to inches.
                paperOffset.Y += (int) tup.Item2;
                imageInchSize.Height -= paperOffset.Y / scaledDpiH;
            }

            // The page matrix receives both offsets, while the header keeps only the horizontal
            // one so it sits at the top edge of the canvas.
            scalingMatrix.AppendTranslate(paperOffset.X, paperOffset.Y);
            headerMatrix.AppendTranslate(paperOffset.X, 0);

            // A4 at Standard with a header gives 8.64 × 200 by 11.693 × 100, which truncates to
            // 1728 by 1169 pixels.
            var resultFaxImageSize = new BrPageImageCreator.BrImageSizeInt((int) (paperInchSize.Width * FAX_BASE_DPI), (int) (paperInchSize.Height * scaledDpiH));

            if (maxWidth != 0 && maxHeight != 0)
            {
                var max = new BrPageImageCreator.BrImageSizeInt((int) (paperInchSize.Width * FAX_BASE_DPI), (int) (paperInchSize.Height * scaledDpiH));
                var target = new BrPageImageCreator.BrImageSizeInt(maxWidth, maxHeight);
                resultFaxImageSize = BrPageImageCreator.GetLessThanMaxSize(max, target, out float scale2);

                scalingMatrix.AppendScaling(scale2, scale2);
                headerMatrix.AppendScaling(scale2, scale2);
            }

            List<IBrFileInfo> tempFiles = new List<IBrFileInfo>();
            tempFiles.Add(sourceFile);

            BrPageImageCreator creator = new BrPageImageCreator();
            // Both the source and the header image are disposed when rendering ends; a null header
            // is allowed by using.
            using (IBrImage image = Environment.Current.ImageFactory.CreateImageObject(sourceFile))
            using (headerImage)
            {
                // The page is fitted into the reduced printable area at an unscaled 200 dpi with
                // no offset; vertical compression and positioning come afterwards from
                // scalingMatrix.
                BrPageImageParams printImageParams = new BrPageImageParams()
                {
                    Orientation = faxParam.Orientation,
                    Layout = BrPrintLayout.L_1in1,
                    ScalingType = printScale,
                    DPI = new BrResolution((int) normalDpi, (int) normalDpi),
                    MediaSize = imageInchSize,
                    Offset = new BrInchPoint(0, 0),
                };

                BrPrintOrientation printOrientation = printImageParams.Orientation;
                BrPageImageCreator.BrImageSize imageSize
                    = new BrPageImageCreator.BrImageSize(image.Width, image.Height);

                BrAffineMatrix printMatrix;
                BrRectangle printRectangle;
                BrPageImageCreator.CreateMatrixAndRectForDrawing(
                    BrPageImageCreator.BrDrawingParam.Create(printImageParams, imageSize, false, ref printOrientation),
                    imageSize, 0, true, true, 1,
                    out printMatrix, out printRectangle);

                // Appending applies the vertical squeeze and offset after the page fit, and the
                // clip rectangle gets the same transform so it matches the drawn area.
                printMatrix.Append(scalingMatrix);
                printRectangle = BrPageImageCreator.TransformRectangle(printRectangle, scalingMatrix);

                using (IBrImage dstImage = Environment.Current.ImageFactory.CreateWhiteImageObject(resultFaxImageSize.WidthPixel, resultFaxImageSize.HeightPixel))
                {
                    dstImage.DrawTransformedImage(image, printMatrix, printRectangle);

                    // The header is drawn after the page so it stays visible over the top band.
                    if (headerImage != null)
                    {
                        dstImage.DrawTransformedImage(headerImage, headerMatrix);
                    }

                    // The canvas is disposed when this block exits, so only the binarized copy
                    // reaches the caller.
                    return CreateBinarizedFaxImage(dstImage, faxParam.BinarizationPattern, faxParam.BWThreshold);
                }
            }
        }

        /// <summary>
        /// Returns the ratio of the transmitted vertical DPI to FAX_BASE_DPI. The horizontal scale
        /// is treated as 1.
        /// </summary>
        private static float CalculateHeightScale(BrFaxResolution res)
        {
            float dpiOfSendingImage = FAX_BASE_DPI;

            switch(res)
            {
                // Standard gives 100 / 200 = 0.5.
                case BrFaxResolution.Standard:
                    dpiOfSendingImage = FAX_STANDARD_DPI;
                    break;

                // These cases, like any unlisted value, keep 200 dpi and a scale of 1.
                case BrFaxResolution.Fine:
                case BrFaxResolution.Superfine:
                    break;
            }

            // assume scaleW = 1;
            var scaleH = dpiOfSendingImage / FAX_BASE_DPI;
            return scaleH;
        }

        /// <summary>
        /// fax imageの作成
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="param"></param>
        /// <param name="headerInfo"></param>
        /// <returns></returns>
        public IBrImage CreateFaxImage(IBrFileInfo sourceFile, BrFaxImageParameters param, BrFaxImageHeaderInfo headerInfo)
        {
            // Full-size render with no size limit; the caller owns and disposes the returned
            // image.
            return this.CreateFaxImageWithCustomHeader(sourceFile, param, headerInfo);
        }

        /// <summary>
        /// プレビュー画像の作成。fax画像は、デバイス依存なので、プリント用のプレビュー画像と法は前処理が別になっている。
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="param"></param>
        /// <param name="headerInfo"></param>
        /// <param name="maxWidth"></param>
        /// <param name="maxHeight"></param>
        /// <param name="cacheDir"></param>
        /// <returns></returns>
        public IBrFileInfo CreateFaxImagePreview(IBrFileInfo sourceFile, BrFaxImageParameters param, BrFaxImageHeaderInfo headerInfo, int maxWidth, int maxHeight, IBrDirectoryInfo cacheDir)
        {
            // The rendered image is disposed after saving. The returned file in cacheDir is the
            // only result, and the caller is responsible for removing it.
            using (IBrImage image = this.CreateFaxImageWithCustomHeader(sourceFile, param, headerInfo, maxWidth, maxHeight))
            {
                // A random name keeps repeated previews in the same cache directory from
                // overwriting each other.
                string dstFileName = Path.GetRandomFileName() + ".jpg";

                IBrFileInfo dstFile = cacheDir.CreateNewFile(dstFileName);

                image.SaveTo(dstFile, BrImageFormat.JPEG, 100);
                return dstFile;
            }
        }

        /// <summary>
        /// 入力画像からfaxのイメージサイズになるよう、印字可能領域に均等にフィットして配置するための matrix を求める
        /// </summary>
        /// <param name="baseWidth"></param>
        /// <param name="baseHeight"></param>
        /// <param name="newWidth"></param>
        /// <param name="newHeight"></param>
        /// <returns></returns>
        public BrAffineMatrix CalculateUniformFitMatrix(int baseWidth, int baseHeight, int newWidth, int newHeight)
        {
            // Scales uniformly by the smaller of the two axis ratios and centers the result along
            // the other axis. For a 100 by 200 base and a 300 by 300 target, the ratios are 3 and
            // 1.5, so the scale is 1.5, x is (300 - 150) / 2 = 75 and y is 0.
            BrAffineMatrix newMatrix = BrAffineMatrix.MakeIdentityMatrix();

            float scaleW = (float)newWidth / (float)baseWidth;
            float scaleH = (float)newHeight / (float)baseHeight;
            // When the ratios are equal, the height branch is taken, but its x offset is then 0,
            // so both branches agree.
            bool isScaleAlignW = scaleW < scaleH;

            float scale = isScaleAlignW ? scaleW : scaleH;
            newMatrix.AppendScaling(scale, scale);

            float x, y;
            if (isScaleAlignW)
            {
                x = 0.0f;
                y = (newHeight - baseHeight * scale) / 2.0f;
            }
            else
            {
                x = (newWidth - baseWidth * scale) / 2.0f;
                y = 0.0f;
            }
            newMatrix.AppendTranslate(x, y);
            return newMatrix;
        }

        /// <summary>
        /// Predicts the page description and printable area in inches using the same arithmetic as
        /// rendering, with the fixed HeaderAreaHeight in place of the subclass header's actual
        /// height.
        /// </summary>
        public Tuple<FaxDocumentSize, BrPrintableArea> GetImagingInfo(BrFaxImageParameters faxParam, BrFaxImageHeaderInfo headerInfo)
        {
            bool withCustomHeader = (headerInfo != null);

            FaxDocumentSize paperSize = FaxDocumentSize.GetFaxDocumentSize(faxParam.PaperSize, withCustomHeader);
            BrInchSize paperInchSize = paperSize.PaperSize;
            BrInchPoint imageInchOffset = paperSize.ImageOffset;

            float scaleH = CalculateHeightScale(faxParam.Quality);

            BrInchSize imageInchSize = new BrInchSize(
                paperInchSize.Width - imageInchOffset.X * 2,
                paperInchSize.Height - imageInchOffset.Y * 2);
            var scaledDpiH = FAX_BASE_DPI * scaleH;

            BrPoint paperOffset = new BrPoint(0, 0);
            paperOffset.Y = (int)(imageInchOffset.Y * scaledDpiH);

            if (withCustomHeader)
            {
                // At Standard quality, 30 × 0.5 gives 15 pixels, or 15 / 100 = 0.15 inch. The
                // printable A4 height then becomes 11.693 - 0.15 = 11.543 inch.
                float headerHeight = HeaderAreaHeight * scaleH;
                paperOffset.Y += (int)headerHeight;
                imageInchSize.Height -= paperOffset.Y / scaledDpiH;
            }

            return new Tuple<FaxDocumentSize, BrPrintableArea>(paperSize, new BrPrintableArea() {Width = imageInchSize.Width, Height = imageInchSize.Height } );
        }

        /// <summary>
        /// Inch dimensions for one supported medium. _maxWidth is the device scan width that
        /// becomes the canvas width, while _width and _height are the document's own size.
        /// </summary>
        public class FaxDocumentSize
        {
            const float MM_PER_INCH = 25.4f;
            const float DeviceHeaderHeight = 0.15f;

            /// <summary>
            /// Shared templates keyed by media size. GetFaxDocumentSize copies an entry rather than
            /// returning it, so the per-call header flag never changes these templates.
            /// </summary>
            private static Dictionary<BrMediaSize, FaxDocumentSize> SupportSizeTable = new Dictionary<BrMediaSize, FaxDocumentSize>()
            {
                { BrMediaSize.ISO_A4, new FaxDocumentSize() {
                    _maxWidth = WIDTH_A4_BASE_MODEL / FAX_BASE_DPI,
                    _width = 210/MM_PER_INCH,
                    _height = 297/MM_PER_INCH } },

                { BrMediaSize.NA_Letter, new FaxDocumentSize() {
                    _maxWidth = WIDTH_A4_BASE_MODEL / FAX_BASE_DPI,
                    _width = 8.5f,
                    _height = 11 } },

                { BrMediaSize.NA_Legal, new FaxDocumentSize() {
                    _maxWidth = WIDTH_A4_BASE_MODEL / FAX_BASE_DPI,
                    _width = 8.5f,
                    _height = 14 } },

                { BrMediaSize.JIS_B4, new FaxDocumentSize() {
                    _maxWidth = WIDTH_B4_BASE_MODEL / FAX_BASE_DPI,
                    _width = 257/MM_PER_INCH,
                    _height = 364/MM_PER_INCH } },

                { BrMediaSize.ISO_A3, new FaxDocumentSize() {
                    _maxWidth = WIDTH_A3_BASE_MODEL / FAX_BASE_DPI,
                    _width = 297/MM_PER_INCH,
                    _height = 420/MM_PER_INCH } },

                { BrMediaSize.NA_Ledger, new FaxDocumentSize() {
                    _maxWidth = WIDTH_A3_BASE_MODEL / FAX_BASE_DPI,
                    _width = 11f,
                    _height = 17f } },
            };

            private bool _withCustomHeader { get; set; }
            private float _maxWidth { get; set; }
            private float _width { get; set; }
            private float _height { get; set; }

            public BrInchSize PaperSize
            {
                // 印刷物のサイズ。
                // ヘッダー付きの場合: ヘッダーを含めた高さで返す
                // ヘッダーなしの場合: デバイス上部の引き取り代が 0.15 インチであることを考慮して小さな高さで返す
                get
                {
                    // Without a header, 0.15 inch is removed from the height; with a header the
                    // full document height is kept. For A4 this gives 11.543 or 11.693 inch.
                    var h = _withCustomHeader ? _height : (_height - DeviceHeaderHeight );
                    return new BrInchSize(_maxWidth, h);
                }
            }
            public BrInchPoint ImageOffset
            {
                get
                {
                    // 画像開始座標は、maxWidth に対して中央揃えする。
                    var x =  ((_maxWidth - _width)/2);

                    // 画像開始座標はいつでも上揃え（ヘッダー有無に関わらず）。
                    var y = 0f; 

                    return new BrInchPoint(x, y);
                }
            }

            public FaxDocumentSize() { }

            /// <summary>
            /// Any media size missing from the table falls back to A4 dimensions instead of
            /// failing.
            /// </summary>
            public static FaxDocumentSize GetFaxDocumentSize(BrMediaSize targetMediaSize, bool withCustomHeader)
            {
                // デフォルトは A4
                FaxDocumentSize retSize = SupportSizeTable[BrMediaSize.ISO_A4];

                if (SupportSizeTable.ContainsKey(targetMediaSize))
                {
                    retSize = SupportSizeTable[targetMediaSize];
                }
                // A fresh object carries this call's header flag, which PaperSize reads to choose
                // the height.
                return new FaxDocumentSize()
                {
                    _withCustomHeader = withCustomHeader,
                    _maxWidth = retSize._maxWidth,
                    _width = retSize._width,
                    _height = retSize._height
                };
            }
        }
    }
}
