/*
 * Builds page bitmaps for printing and preview from one or more source image files, plus
 * standalone helpers that rotate, deskew or create blank white images through the image factory
 * read at construction. The main path runs from CreatePrintableImage or CreatePreviewImage into
 * CreatePrintableImageProcess. That method checks the settings, derives a BrDrawingParam from the
 * first source image (orientation, rotation angle and N-in-1 cell sizes) and creates one white
 * canvas. For each source image CreateMatrixAndRectForDrawing composes an affine matrix in a fixed
 * order (optional quarter turn, scaling inside a cell, shift to the cell, page rotation, preview
 * offset) plus an optional clip rectangle, and the image is drawn onto the shared canvas. Clip
 * rectangles follow the same transforms through TransformRectangle and are narrowed with
 * ExtractOverlappedRectangle, and preview output is shrunk last by one rate from
 * GetLessThanMaxSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Norvirex.Common.Device;
using System.Drawing.Imaging;
using Norvirex.IO;
using System.Collections.Concurrent;

namespace Norvirex.Imaging
{
    /// <summary>
    /// 印刷用のイメージを作成するクラス
    /// </summary>
    public class BrPageImageCreator
    {
        /// <summary> 右に90度回転する場合の角度 </summary>
        public const int RIGHT_ANGLE_ROTATE = 90;
        /// <summary> 180度回転する場合の角度 </summary>
        public const int HALF_ROTATE = 180;
        /// <summary> 左に90度回転する場合の角度 </summary>
        public const int THREE_RIGHT_ANGLES_ROTATE = 270;
        /// <summary> 1周回転する場合の角度 </summary>
        public const int ROUND_ROTATE = 360;

        /// <summary>
        /// Image factory used for every load and every new white image in this class; it is read
        /// once from Norvirex.Environment.Current in the constructor, so an instance keeps the
        /// factory that was current when it was created.
        /// </summary>
        private IBrImageFactory _imageFactry;

        public BrPageImageCreator()
        {
            _imageFactry = Norvirex.Environment.Current.ImageFactory;
        }

        /// <summary>
        /// Converts degrees to radians in float precision, e.g. 90 gives 90 / 180 * π ≈ 1.5708;
        /// CreateRotateImage calls it, while RotateImage and the page rotation repeat the same
        /// expression inline.
        /// </summary>
        private static float Radian(int degree)
        {
            return degree / 180f * (float)Math.PI;
        }

        /// <summary>
        /// 回転による出力調整した画像を取得する。
        /// </summary>
        /// <param name="image"></param>
        /// <param name="degree"></param>
        /// <returns></returns>
        public IBrImage CreateRotateImage(IBrFileInfo image, int degree)
        {
            GC.Collect();

            // The source is loaded from the file and disposed when the block ends, while the
            // rotated image returned is a new object that the caller then owns; the file itself is
            // not written.
            using (IBrImage srcImage = _imageFactry.CreateImageObject(image))
            {
                int srcWidth = srcImage.Width;
                int srcHeight = srcImage.Height;
                float radian = Radian(degree);
                // Width and height of the bounding box of the rotated source, truncated to int: a
                // 100x200 image at 90 degrees gives 200x100, and a 100x100 image at 45 degrees
                // gives (int)141.42 = 141 each way.
                int destWidth = (int)(srcWidth * Math.Abs(Math.Cos(radian)) + srcHeight * Math.Abs(Math.Sin(radian)));
                int destHeight = (int)(srcWidth * Math.Abs(Math.Sin(radian)) + srcHeight * Math.Abs(Math.Cos(radian)));
                // The three steps move the source centre to the origin, rotate about it, then move
                // it to the centre of the destination, so the rotated picture sits centred in the
                // new box and the corners it does not cover stay white.
                BrAffineMatrix matrix = BrAffineMatrix.MakeTranslateMatrix(-srcWidth * 0.5f, -srcHeight * 0.5f);
                matrix.AppendRotate((float)radian);
                matrix.AppendTranslate(destWidth * 0.5f, destHeight * 0.5f);
                IBrImage dest = _imageFactry.CreateWhiteImageObject(destWidth, destHeight);
                dest.DrawTransformedImage(srcImage, matrix, null, null);

                return dest;
            }
        }

        /// <summary>
        /// 指定イメージを指定角度回転する。
        /// </summary>
        /// <param name="image"></param>
        /// <param name="degree"></param>
        public void RotateImage(IBrImage image, int degree)
        {
            // Same geometry as CreateRotateImage, but for an image already in memory: the result
            // is drawn into a fresh white image and then passed to image.Replace, so the caller
            // sees it through the object it passed in rather than through a return value.
            int srcWidth = image.Width;
            int srcHeight = image.Height;
            float radian = degree / 180f * (float)Math.PI;
            int destWidth = (int)(srcWidth * Math.Abs(Math.Cos(radian)) + srcHeight * Math.Abs(Math.Sin(radian)));
            int destHeight = (int)(srcWidth * Math.Abs(Math.Sin(radian)) + srcHeight * Math.Abs(Math.Cos(radian)));

            BrAffineMatrix matrix = BrAffineMatrix.MakeTranslateMatrix(-srcWidth * 0.5f, -srcHeight * 0.5f);
            matrix.AppendRotate((float)radian);
            matrix.AppendTranslate(destWidth * 0.5f, destHeight * 0.5f);

            IBrImage dest = _imageFactry.CreateWhiteImageObject(destWidth, destHeight);
            dest.DrawTransformedImage(image, matrix, null, null);

            image.Replace(dest);
        }

        /// <summary>
        /// イメージを傾き補正する
        /// </summary>
        /// <param name="image"></param>
        /// <param name="srcArea"></param>
        public void DeskewImage(IBrImage image, BrPoint[] srcArea)
        {
            // srcArea needs at least three points in the order GetThreeCornersOfRectangle
            // produces: the shared corner, the end of the base edge and the end of the height
            // edge. The distances from the first point to the other two give the output width and
            // height.
            BrVector baseLine = new BrVector(srcArea[1], srcArea[0]);
            BrVector heightLine = new BrVector(srcArea[2], srcArea[0]);

            // The output is sized to the two edge lengths truncated to int, so a skewed region
            // with edges of 300.7 and 200.2 becomes a 300x200 image.
            IBrImage dest = _imageFactry.CreateWhiteImageObject((int)baseLine.Length, (int)heightLine.Length);
            // The source is first shifted so srcArea[0] lands on the origin, then the inverse of
            // the skew matrix is appended to undo the edge directions; the shift has to come first
            // so the inverse turns the region about that corner.
            BrAffineMatrix matrixToDeskewedImage = BrAffineMatrix.MakeTranslateMatrix(-srcArea[0].X, -srcArea[0].Y);
            BrAffineMatrix skewMatrix = CreateSkewMatrix(srcArea);
            skewMatrix = BrAffineMatrix.CreateInverseMatrix(skewMatrix);
            matrixToDeskewedImage.Append(skewMatrix);

            dest.DrawTransformedImage(image, matrixToDeskewedImage, null, null);

            image.Replace(dest);
        }

        /// <summary>
        /// 斜めに傾いている指定領域を修正するアフィン行列を作成する.
        /// </summary>
        /// <param name="skewedArea"></param>
        /// <returns></returns>
        private static BrAffineMatrix CreateSkewMatrix(BrPoint[] skewedArea)
        {
            // Builds a matrix only from the directions of the region's two edges: each edge vector
            // is divided by its own length, so the entries are direction cosines, the region size
            // plays no part and the translation entries are zero. Coinciding points give a zero
            // length, and the divisions then produce NaN entries. DeskewImage inverts the result
            // before using it.
            BrVector baseLine = new BrVector(skewedArea[1], skewedArea[0]);
            double baseLineLength = baseLine.Length;
            float baseLineA = (float)(-baseLine.Y / baseLineLength);
            float baseLineC = (float)(baseLine.X / baseLineLength);

            BrVector heightLine = new BrVector(skewedArea[2], skewedArea[0]);
            double heightLineLength = heightLine.Length;
            float heightLineB = (float)(heightLine.X / heightLineLength);
            float heightLineD = (float)(heightLine.Y / heightLineLength);

            BrAffineMatrix rotateMatrix = new BrAffineMatrix(heightLineD, -baseLineA, heightLineB, baseLineC, 0, 0);

            return rotateMatrix;
        }

        /// <summary>
        /// 白地のJPEGファイルを指定のフォルダに作成
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public bool CreateWhiteJpeg(int width, int height, IBrFileInfo outfile)
        {
            // Creates a white image of the given pixel size and saves it as a JPEG at quality 100
            // to outfile. The image is disposed in finally even if saving throws, and the method
            // returns true whenever it returns at all, because any failure propagates as an
            // exception.
            IBrImage image = _imageFactry.CreateWhiteImageObject(width, height);
            try
            {
                image.SaveTo(outfile, BrImageFormat.JPEG, 100);
            }
            finally
            {
                image.Dispose();
            }

            return true;
        }

        /// <summary>
        /// プレビュー用のページ画像を生成する。
        /// equal to CreatePrintableImage but this function has size limitation
        /// </summary>
        /// <param name="orgImageFiles"></param>
        /// <param name="param"></param>
        /// <param name="maxPreviewSize"></param>
        /// <param name="angleOfPaperTop"></param>
        /// <returns></returns>
        public IBrImage CreatePreviewImage(List<IBrFileInfo> orgImageFiles, BrPageImageParams param, BrImageSizeInt maxPreviewSize, out int angleOfPaperTop, ref BrPrintOrientation firstPageOrientation,
            bool useOffsetParam = true, bool reverseRotation = false)
        {
            // Preview entry point: it forwards maxPreviewSize so the canvas is shrunk to fit, but
            // leaves preview at false and dpiRateForCustomScaling at 1.0. As a result the
            // preview-only offset step in CreateMatrixAndRectForDrawing is skipped, and
            // CalcCanvasSize still subtracts offsets when useOffsetParam is true.
            return this.CreatePrintableImageProcess(orgImageFiles, param, maxPreviewSize, out angleOfPaperTop, ref firstPageOrientation, useOffsetParam, reverseRotation);
        }

        /// <summary>
        /// 印刷用ページ画像を生成する。
        /// </summary>
        /// <param name="orgImageFiles">原稿一覧。 1 ～ param.Layout で指定したNin1までの数）</param>
        /// <param name="param">ページデータの印刷設計</param>
        /// <param name="angleOfPaperTop">紙の天を構成するページの、原稿の回転角度</param>
        /// <param name="firstPageOrientation">1ページ目を印刷する方向。(AutoRotationを指定すると、親クラス側で方向を決定し、この変数に印刷方向を返す</param>
        /// <param name="useOffsetParam">param.Offsetを使用する。Nin1の場合は注意。</param>
        /// <param name="reverseRotation">通常の方向とは逆ベクトルに変更する。</param>
        /// <returns></returns>
        public IBrImage CreatePrintableImage(List<IBrFileInfo> orgImageFiles, BrPageImageParams param, out int angleOfPaperTop, ref BrPrintOrientation firstPageOrientation,
            bool useOffsetParam = true, bool reverseRotation = false, bool preview = false, double dpiRateForCustomScaling = 1.0)
        {
            // Full-size entry point: passing null as the preview limit keeps shrinkRate at 1 and
            // skips all shrinking in the shared process.
            return this.CreatePrintableImageProcess(orgImageFiles, param, null, out angleOfPaperTop, ref firstPageOrientation,
                useOffsetParam, reverseRotation, preview, dpiRateForCustomScaling);
        }

        /// <summary>
        /// Composes every original of one printed sheet onto a single canvas. Page-wide settings
        /// (orientation, angle, canvas and cell sizes, margin clip) come from the first original
        /// only, and every later original reuses them together with its own source size. Originals
        /// are loaded, drawn and disposed one at a time, so besides the canvas only one is held at
        /// once; the caller receives the canvas and owns it.
        /// </summary>
        private IBrImage CreatePrintableImageProcess(List<IBrFileInfo> orgImageFiles, BrPageImageParams param, BrImageSizeInt maxPreviewSize, out int angleOfPaperTop, ref BrPrintOrientation firstPageOrientation,
            bool useOffsetParam = true, bool reverseRotation = false, bool preview = false, double dpiRateForCustomScaling = 1.0)
        {
            GC.Collect();

            // 引数チェック
            if (orgImageFiles == null || param == null) throw new ArgumentNullException("");
            // MediaSize, Offset and DPI are all dereferenced further on (canvas size, cell edges,
            // offsets), so a missing one is rejected at the start.
            if (param.MediaSize == null || param.Offset == null || param.DPI == null) throw new ArgumentException("");
            // At least one file is required, and the integer value of the layout enum is the upper
            // bound on the count; with fewer files than cells, the remaining cells are never drawn
            // and stay white.
            if (orgImageFiles.Count < 1 || orgImageFiles.Count > (int)param.Layout) throw new ArgumentException("arg orgImageFiles's count is invalid. orgImageFiles.Count: "
                + orgImageFiles.Count.ToString() + ", param.Layout: " + param.Layout.ToString()
            );
            if (maxPreviewSize != null)
            {
              // Negative limits are rejected; zero is accepted and passes on to
              // GetLessThanMaxSize.
              if (maxPreviewSize.WidthPixel < 0 || maxPreviewSize.HeightPixel < 0) 
              { 
                  throw new ArgumentException(
                   string.Format("arg maxPreviewSize is invalid. WidthPixel: {0}, HeightPixel: {1}", maxPreviewSize.WidthPixel, maxPreviewSize.HeightPixel)
                  );
              }
            }

            BrColorMatrix colorMatrix = null;
            // Both grayscale modes share one matrix whose three colour rows are identical, so
            // every output channel receives the same weighted sum and R = G = B; the three weights
            // add up to 1.000001. For any other ColorProcessing value null is passed to the
            // drawing call.
            if (param.ColorProcessing == BrColorProcessing.Grayscale || param.ColorProcessing == BrColorProcessing.AutomaticGrayscale)
            {
                // グレースケールのエフェクトをかける
                // R,G,B  =  0.298912  *R  +  0.586611  *G  +  0.114478  *B
                float[] grayScaler = { 0.298912f, 0.586611f, 0.114478f, 0f, 0f };
                colorMatrix = new BrColorMatrix(grayScaler, grayScaler, grayScaler, null);
            }
      
            IBrImage destImage = null;
            BrRectangle visibleRect = null;
            angleOfPaperTop = 0;        // 初期化

            BrDrawingParam drawingParam = null; // 最初だけ初期化する
            // Stays 1 for full-size output; when a preview limit is given, GetLessThanMaxSize
            // overwrites it on the first pass, and that one rate is then applied to every
            // original.
            float shrinkRate = 1;
            for (int i = 0; i < orgImageFiles.Count; i++)
            {
                using (IBrImage orgImage = _imageFactry.CreateImageObject(orgImageFiles[i]))
                {
                    BrImageSize srcSize = new BrImageSize(orgImage.Width, orgImage.Height);
                    // Everything page-wide is derived from the first original.
                    // BrDrawingParam.Create may rewrite firstPageOrientation when it comes in as
                    // AutoRotation, and angleOfPaperTop is taken from the result.
                    if (i == 0)
                    {
                        drawingParam = BrDrawingParam.Create(param, srcSize, reverseRotation, ref firstPageOrientation);
                        angleOfPaperTop = drawingParam.AngleOfPaperTop;
                        BrImageSize printableDocSize = CalcCanvasSize(param, useOffsetParam, preview);
                        if(param.Margin != null)
                        {
                            // The margin clip is in canvas pixels: each margin times DPI is cut
                            // from its side. For example, a 2400x3300 canvas at 300 DPI with
                            // margins of 0.5 gives left and top of 150 and a 2100x3000 area. The
                            // clip is computed before any shrinking and is scaled later together
                            // with each cell clip.
                            double left = param.Margin.Left * param.DPI.Width;
                            double top = param.Margin.Top * param.DPI.Height;
                            double width = printableDocSize.WidthPixel - (param.Margin.Left + param.Margin.Right) * param.DPI.Width;
                            double height = printableDocSize.HeightPixel - (param.Margin.Top + param.Margin.Bottom) * param.DPI.Height;
                            visibleRect = new BrRectangle((int)left, (int)top, (int)width, (int)height);
                        }

                        // compress size if printableDocSize is bigger than maxPreviewSize
                        BrImageSizeInt compressedPrintableDocSize = new BrImageSizeInt((int)printableDocSize.WidthPixel, (int)printableDocSize.HeightPixel);
                        // With a preview limit, the canvas is reduced to fit while keeping its
                        // aspect ratio, and the rate used is kept in shrinkRate.
                        if (maxPreviewSize != null)
                        {
                            compressedPrintableDocSize = GetLessThanMaxSize(compressedPrintableDocSize, maxPreviewSize, out shrinkRate);
                        }

                        // The single white canvas that every original is drawn onto and that is
                        // finally returned.
                        destImage = _imageFactry.CreateWhiteImageObject(compressedPrintableDocSize.WidthPixel, compressedPrintableDocSize.HeightPixel);
                    }

                    BrAffineMatrix matrix; 
                    BrRectangle nupClipRectangle;

                    // The matrix maps this original's pixels onto the full-size canvas. The clip
                    // is its N-in-1 cell (or the preview offset area), or null for a plain 1-in-1
                    // page outside preview.
                    CreateMatrixAndRectForDrawing(drawingParam, srcSize, i, useOffsetParam, preview, dpiRateForCustomScaling,  out matrix, out nupClipRectangle);
                    
                    if(visibleRect != null)
                    {
                        // Narrows the cell clip to the margin area; when there is no cell clip the
                        // margin rectangle itself becomes the clip, because a null argument makes
                        // the other rectangle the result.
                        nupClipRectangle = ExtractOverlappedRectangle(visibleRect, nupClipRectangle);
                    }

                    // Shrinking is appended as the last step, so every earlier step keeps working
                    // in full-size canvas pixels. The clip is scaled by the same rate and
                    // truncated to int: a clip at (150,150) of 2100x3000 at rate 0.25 becomes
                    // (37,37) of 525x750.
                    if (maxPreviewSize != null)
                    {
                        // compress drawed image size if printableDocSize is bigger than maxPreviewSize
                        matrix.AppendScaling(shrinkRate, shrinkRate);
                        if(nupClipRectangle != null)
                        {
                            nupClipRectangle = GetScaledRect(nupClipRectangle, shrinkRate);
                        }
                    }

                    // Draws the original with the composed matrix, the clip and the optional
                    // grayscale matrix onto the shared canvas.
                    destImage.DrawTransformedImage(orgImage, matrix, nupClipRectangle, colorMatrix);
                }
            }

            // Never null when reached: the count check guarantees at least one pass, and the first
            // pass creates the canvas.
            return destImage;
        }

        /// <summary>
        /// 描画用の形状変形行列と可視領域を作成する。
        /// </summary>
        /// <param name="drawingParam"></param>
        /// <param name="srcImageSize"></param>
        /// <param name="indexOfNin1"></param>
        /// <param name="preview"></param>
        /// <param name="matrix">普通の描画</param>
        /// <param name="clipRect">Nin1の場合は範囲指定、1in1って場合はnullになる。</param>
        public static void CreateMatrixAndRectForDrawing(BrDrawingParam drawingParam, BrImageSize srcImageSize, int indexOfNin1, bool withOffsetOnCanvas,
            bool preview, double dpiRateForCustomScaling, out BrAffineMatrix matrix, out BrRectangle clipRect)
        {
            // 変数化
            BrPageImageParams param = drawingParam.DecidedParam;
            // Builds the matrix as a chain of steps, each appended after the earlier ones: a
            // quarter turn when calculator.NeedRotation is set, scaling and placement inside one
            // N-in-1 cell, the shift to that cell, the page rotation given by drawingParam.Angle
            // and, in preview, the printer offset. The clip starts as null and is only created
            // when an N-in-1 cell or a preview offset defines one. Each later step moves the clip
            // with the same matrix part, so it stays aligned with the drawn image.
            matrix = BrAffineMatrix.MakeIdentityMatrix();
            clipRect = null;
            // printableSize is the drawable area of the whole sheet and is used only for the page
            // rotation and the preview offset. Placement inside a cell uses printableWidth and
            // printableHeight, the cell's drawable size, which equals the whole area only for
            // 1-in-1.
            BrImageSize printableSize = drawingParam.DrawableAreaSize;
            BrPrintLayoutDirection direction = param.LayoutDirection;
            var orientation = param.Orientation;
            double printableWidth = drawingParam.NupDrawableAreaSize.WidthPixel;
            double printableHeight = drawingParam.NupDrawableAreaSize.HeightPixel;

            // The converter compares the source size with the cell size under the chosen scaling
            // type and auto-rotation flag; its NeedRotation, Scaling, SetInputWidth,
            // SetInputHeight and FitToVerticalDirection results drive the steps that follow.
            DrawImageSettingConverter calculator = new DrawImageSettingConverter(
                srcImageSize.WidthPixel, srcImageSize.HeightPixel, printableWidth, printableHeight, param.ScalingType, drawingParam.AutoRotate
            );

            // 描画原稿回転量
            if (calculator.NeedRotation)
            {
                // A quarter turn followed by a shift equal to the source height, which after the
                // turn is the image's width; the scaling steps that follow work on the turned
                // image.
                matrix.AppendRotate((float)(Math.PI / 2.0));
                matrix.AppendTranslate((float)srcImageSize.HeightPixel, 0);
            }

            // 描画原稿サイズ調整
            if(param.ScalingType == BrPrintScale.CustomScaling)
            {
                BrPrintCustomScaling customScaling = param.CustomScaling;
                // layoutSRate reduces the user's scale by the cell-to-page ratio of the shorter
                // sides. For example, a 2000x3000 page area split into 1000x1500 cells gives 1000
                // / 2000 = 0.5, so a ScaleX of 0.8 with a DPI rate of 1.0 draws at 0.4. A null
                // CustomScaling adds neither scaling nor a shift.
                if (customScaling != null)
                {
                    // レイアウトを考慮したスケール特性
                    double layoutSRate = Math.Min(drawingParam.NupDrawableAreaSize.WidthPixel, drawingParam.NupDrawableAreaSize.HeightPixel)
                        / Math.Min(drawingParam.DrawableAreaSize.WidthPixel, drawingParam.DrawableAreaSize.HeightPixel);
                    double widthRate = dpiRateForCustomScaling * layoutSRate * customScaling.ScaleX;
                    double heightRate = dpiRateForCustomScaling * layoutSRate * customScaling.ScaleY;
                    
                    // 横位置座標
                    float posX = 0;
                    if (customScaling.HAlignment == BrHorizontalAlignment.Center)
                    {
                        // Centres the scaled width in the cell, and the same formula also works
                        // for a negative (mirroring) rate: with a cell of 1000, a source of 400
                        // and a rate of -1, the shift is (1000 + 400) / 2 = 700, so the mirrored
                        // image spans 300 to 700.
                        posX = (float)((printableWidth - srcImageSize.WidthPixel * widthRate) / 2.0);
                    }
                    else if (customScaling.HAlignment == BrHorizontalAlignment.Right)
                    {
                        // A negative rate mirrors the image into negative x, so its right edge
                        // already sits at the translation point and a shift of the full cell width
                        // right-aligns it; for a positive rate the left edge is placed at the cell
                        // width minus the scaled width.
                        if(widthRate < 0)
                        {
                            posX = (float)printableWidth;
                        }
                        else
                        {
                            posX = (float)(printableWidth - srcImageSize.WidthPixel * widthRate);
                        }
                    }
                    else if (customScaling.HAlignment == BrHorizontalAlignment.Left)
                    {
                        // For Left alignment a positive rate needs no shift, while a mirrored
                        // image is moved right by its own scaled width so its left edge returns to
                        // 0; any other HAlignment value leaves posX at 0.
                        if(widthRate < 0)
                        {
                            posX = -(float)(srcImageSize.WidthPixel * widthRate);
                        }
                    }

                    // 縦位置座標
                    float posY = 0;
                    // Vertical placement repeats the horizontal rules with printableHeight and
                    // heightRate: Center centres, Bottom aligns the lower edge, and Top shifts
                    // only mirrored images down by their own scaled height.
                    if (customScaling.VAlignment == BrVerticalAlignment.Center)
                    {
                        posY = (float)((printableHeight - srcImageSize.HeightPixel * heightRate) / 2.0);
                    }
                    else if (customScaling.VAlignment == BrVerticalAlignment.Bottom)
                    {
                        if(heightRate < 0)
                        {
                            posY = (float)printableHeight;
                        }
                        else
                        {
                            posY = (float)(printableHeight - srcImageSize.HeightPixel * heightRate);
                        }
                    }
                    else if (customScaling.VAlignment == BrVerticalAlignment.Top)
                    {
                        if(heightRate < 0)
                        {
                            posY = -(float)(srcImageSize.HeightPixel * heightRate);
                        }
                    }

                    // Scaling is appended before the shift, so posX and posY are in cell pixels
                    // and are not scaled themselves; a zero shift is skipped because it would not
                    // change the matrix.
                    matrix.AppendScaling((float)widthRate, (float)heightRate);
                    if(posX != 0 || posY != 0)
                    {
                        matrix.AppendTranslate(posX, posY);
                    }
                }
            }
            else if (param.ScalingType == BrPrintScale.NoScalingAtPrintableAreaCenter)
            {
                // Keeps the source at the converter's input size and centres it with half the
                // leftover space: a cell width of 1000 and an input width of 600 move it 200 to
                // the right. A larger input gives a negative shift and spills over both sides
                // equally.
                float MoveX = (float)(printableWidth - calculator.SetInputWidth) / 2.0f;
                float MoveY = (float)(printableHeight - calculator.SetInputHeight) / 2.0f;
                matrix.AppendTranslate(MoveX, MoveY);
            }
            else if (param.ScalingType == BrPrintScale.FitToPrintableArea)
            {
                // Stretches each axis on its own to fill the cell, so the aspect ratio can change,
                // e.g. 1000 / 500 = 2 horizontally and 1500 / 1000 = 1.5 vertically.
                float xRate = (float)(printableWidth / calculator.SetInputWidth);
                float yRate = (float)(printableHeight / calculator.SetInputHeight);
                matrix.AppendScaling(xRate, yRate);
            }
            else if(param.ScalingType != BrPrintScale.NoScaling)
            {
                // Every remaining scaling type except NoScaling uses the converter's single factor
                // on both axes, which keeps the aspect ratio; NoScaling adds neither a scale nor a
                // shift at this stage.
                matrix.AppendScaling((float)calculator.Scaling, (float)calculator.Scaling);

                // UniformFitToPrintableArea centres the scaled image on both axes.
                if (param.ScalingType == BrPrintScale.UniformFitToPrintableArea)
                {
                    float MoveX = (float)((printableWidth - calculator.SetInputWidth * calculator.Scaling) / 2.0);
                    float MoveY = (float)((printableHeight - calculator.SetInputHeight * calculator.Scaling) / 2.0);

                    matrix.AppendTranslate(MoveX, MoveY);
                }
                else
                {
                    float MoveX = 0F;
                    float MoveY = 0F;

                    // The other uniform types centre along one axis only: when
                    // FitToVerticalDirection is set, the leftover width is split evenly, otherwise
                    // the leftover height, and the other axis stays at 0.
                    if (calculator.FitToVerticalDirection)
                    {
                        MoveX = (float)((printableWidth - calculator.SetInputWidth * calculator.Scaling) / 2.0);
                    }
                    else
                    {
                        MoveY = (float)((printableHeight - calculator.SetInputHeight * calculator.Scaling) / 2.0);
                    }

                    matrix.AppendTranslate(MoveX, MoveY);
                }
            }

            // Nin1処理
            if (param.Layout != BrPrintLayout.L_1in1)
            {
                // Moves the cell-local drawing to this original's grid cell. The shift uses the
                // cell paper size, which includes the scaled unprintable edges, while the clip
                // starts as the cell's drawable size at the origin and is moved by the same shift.
                BrAffineMatrix nupmatrix = CreateNUpImageTransform(param.Layout, direction, indexOfNin1, drawingParam.NupPaperAreaSize);
                matrix.Append(nupmatrix);
                BrRectangle tmpRect = new BrRectangle(0, 0, (int)printableWidth, (int)printableHeight);
                clipRect = TransformRectangle(tmpRect, nupmatrix);
            }

            // 原稿回転処理
            if (drawingParam.Angle != 0)
            {
                // Turns the whole drawn page about the centre of the sheet's drawable area and
                // re-centres it in the rotated bounding box, as RotateImage does.
                // BrDrawingParam.Create only produces 0, 90, 180 or 270, so at 90 a 2000x3000 area
                // becomes 3000x2000, and the cell clip is moved by the same rotation.
                float radian = drawingParam.Angle / 180f * (float)Math.PI;

                int areaWidth = (int)(printableSize.WidthPixel * Math.Abs(Math.Cos(radian)) + printableSize.HeightPixel * Math.Abs(Math.Sin(radian)));
                int areaHeight = (int)(printableSize.WidthPixel * Math.Abs(Math.Sin(radian)) + printableSize.HeightPixel * Math.Abs(Math.Cos(radian)));

                BrAffineMatrix tmpMatrix = BrAffineMatrix.MakeTranslateMatrix((float)-printableSize.WidthPixel * .5f, (float)-printableSize.HeightPixel * .5f);
                tmpMatrix.AppendRotate(radian);
                tmpMatrix.AppendTranslate(areaWidth * 0.5f, areaHeight * 0.5f);
                matrix.Append(tmpMatrix);
                if (clipRect != null)
                {
                    clipRect = TransformRectangle(clipRect, tmpMatrix);
                }
            }

            // オフセット値による変形
            if (preview && withOffsetOnCanvas)
            {
                float offsetX;
                float offsetY;
                int baseWidth;
                int baseHeight;

                // Applied only in preview with offsets enabled, because there the canvas kept the
                // full sheet size. Portrait uses the width and height offsets as they are, while
                // any other decided orientation swaps both the offsets and the sides of the page
                // area.
                if (param.Orientation == BrPrintOrientation.Portrait)
                {
                    offsetX = param.GetOffsetWidth();
                    offsetY = param.GetOffsetHeight();
                    baseWidth = (int)printableSize.WidthPixel;
                    baseHeight = (int)printableSize.HeightPixel;
                }
                else
                {
                    offsetX = param.GetOffsetHeight();
                    offsetY = param.GetOffsetWidth();
                    baseWidth = (int)printableSize.HeightPixel;
                    baseHeight = (int)printableSize.WidthPixel;
                }
                // The content is shifted by the offset and then clipped to a page-area rectangle
                // placed at that offset, intersected with any cell clip, so nothing is drawn into
                // the offset band at the left or top; with no cell clip, the offset rectangle
                // alone becomes the clip.
                BrAffineMatrix tmpMatrix = BrAffineMatrix.MakeTranslateMatrix(offsetX, offsetY);
                matrix.Append(tmpMatrix);

                BrRectangle tmpRect = new BrRectangle((int)offsetX, (int)offsetY, baseWidth, baseHeight);
                if (clipRect != null)
                {
                    clipRect = TransformRectangle(clipRect, tmpMatrix);
                    clipRect = ExtractOverlappedRectangle(clipRect, tmpRect);
                }
                else
                {
                    clipRect = tmpRect;
                }
            }
        }

        /// <summary>
        /// 描画可能領域を承知した描画領域サイズを算出。（マージンがなくても、宛名印刷等でオフセットをとる場合があるので、オフセットを引く必要がある。）
        /// </summary>
        /// <param name="param"></param>
        /// <param name="withOffsetOnCanvas"></param>
        /// <param name="preview"></param>
        /// <returns></returns>
        internal static BrImageSize CalcCanvasSize(BrPageImageParams param, bool withOffsetOnCanvas, bool preview)
        {
            // Width and height are media size times DPI, e.g. 8.5 × 300 = 2550 pixels. Only for
            // print (not preview) are offsets taken off both sides, so an offset of 50 gives 2450.
            // In preview the canvas keeps the full sheet, and the offset is applied as a shift in
            // CreateMatrixAndRectForDrawing instead.
            double width = param.MediaSize.Width * param.DPI.Width;
            double height = param.MediaSize.Height * param.DPI.Height;
            if (withOffsetOnCanvas && !preview)
            {
                double offx = param.GetOffsetWidth();
                double offy = param.GetOffsetHeight();

                width = width - (offx * 2);
                height = height - (offy * 2);
            }

            return new BrImageSize(width, height);
        }

        /// <summary>
        /// 画像がMax指定に収まるようにサイズ調整
        /// </summary>
        /// <param name="baseSize"></param>
        /// <param name="maxSize"></param>
        /// <returns></returns>
        internal static BrImageSizeInt GetLessThanMaxSize(BrImageSizeInt baseSize, BrImageSizeInt maxSize, out float shrinkRate)
        {
            // Fits baseSize inside maxSize while keeping the aspect ratio, shrinking for width
            // first and then for height, and never enlarging; shrinkRate is the product of both
            // factors. For example, 2000x3000 into 1000x1000 first gives rate 0.5 and 1000x1500,
            // then 1000/1500 and (int)666.7, so 666x1000 with shrinkRate ≈ 0.333. A limit of 0
            // gives a zero size and a rate of 0.
            int width = baseSize.WidthPixel;
            int height = baseSize.HeightPixel;
            int maxWidth = maxSize.WidthPixel;
            int maxHeight = maxSize.HeightPixel;

            double srate = 1;
            if (width > maxWidth)
            {
                double rate = (double)maxWidth / (double)width;
                height = (int)(height * rate);
                width = maxWidth;
                srate *= rate;
            }

            if (height > maxHeight)
            {
                double rate = (double)maxHeight / (double)height;
                width = (int)(width * rate);
                height = maxHeight;
                srate *= rate;
            }

            shrinkRate = (float)srate;
            return new BrImageSizeInt(width, height);
        }

        /// <summary>
        /// Scales position and size by the same rate and truncates each value to int, so each value
        /// can lose up to one pixel.
        /// </summary>
        private static BrRectangle GetScaledRect(BrRectangle rectangle, float scalingRate)
        {
            return new BrRectangle(
                (int)(rectangle.X * scalingRate), (int)(rectangle.Y * scalingRate), 
                (int)(rectangle.Width * scalingRate), (int)(rectangle.Height * scalingRate)
            );
        }

        /// <summary>
        /// 2つのBrRectangleにおいて、重なる領域を求める。
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        private static BrRectangle ExtractOverlappedRectangle(BrRectangle first, BrRectangle second)
        {

            // A null on either side means no limit from that side, so the other rectangle is
            // returned unchanged, and the result is null only when both are null.
            if(first == null && second == null)
            {
                return null;
            }

            if(first == null)
            {
                return second;
            }

            if(second == null)
            {
                return first;
            }

            (int ax, int ay) leftTop = (first.X, first.Y);
            (int rx, int ry) rightBottom = (first.X + first.Width, first.Y + first.Height);
            (int ax, int ay) leftTop2 = (second.X, second.Y);
            (int rx, int ry) rightBottom2 = (second.X + second.Width, second.Y + second.Height);

            // Rectangles that do not meet give an empty rectangle at the origin; rectangles that
            // only touch along an edge pass this test and give zero width or height.
            if (rightBottom.rx < leftTop2.ax || rightBottom2.rx < leftTop.ax || rightBottom.ry < leftTop2.ay ||
                 rightBottom2.ry < leftTop.ay)
            {
                return new BrRectangle(0, 0, 0, 0);
            }
            // The local named ax holds the larger top (y) and ay the larger left (x), and the
            // return uses them in that sense, so the result is (left, top, width, height).
            // Example: (0,0,100,100) and (50,20,100,100) give (50,20,50,80).
            int ax = Math.Max(leftTop.ay, leftTop2.ay);
            int ay = Math.Max(leftTop.ax, leftTop2.ax);
            int rx = Math.Min(rightBottom.rx, rightBottom2.rx);
            int ry = Math.Min(rightBottom.ry, rightBottom2.ry);

            return new BrRectangle(ay, ax, rx - ay, ry - ax);
        }

        /// <summary>
        /// N in 1の計算
        /// </summary>
        /// <param name="layout">Nin1のN情報</param>
        /// <param name="direction">順番情報</param>
        /// <param name="index">0始まり</param>
        /// <returns></returns>
        private static BrAffineMatrix CreateNUpImageTransform(BrPrintLayout layout, BrPrintLayoutDirection direction, int index, BrImageSize nupPaperSize)
        {
            // 二次元配列の値であり、単位は、原稿1面分、原稿の枠を、Nin1に置き換えた際の値
            int x = 0;
            int y = 0;
            // Turns the zero-based index into a column x and a row y and shifts by whole cell
            // paper sizes: with a 1000x1500 cell, x = 1 and y = 1 move the drawing by (1000,
            // 1500).
            ConvertIndexToArray(index, layout, direction, out x, out y);

            // 原稿1面分の長さを単位として取得する。
            double width = x * nupPaperSize.WidthPixel;
            double height = y * nupPaperSize.HeightPixel;

            // 移動アフィン行列を作成して返す
            var matrix = BrAffineMatrix.MakeTranslateMatrix((float)width, (float)height);
            return matrix;
        }


        /// <summary>
        /// Maps the zero-based position of an original to grid coordinates for the layout and
        /// order; 1-in-1 and any layout without a case leave both values at 0.
        /// </summary>
        private static void ConvertIndexToArray(int index, BrPrintLayout layout, BrPrintLayoutDirection direction, out int x, out int y)
        {
            // listは使わないようにしています・・。
            x = 0;
            y = 0;
            switch (layout)
            {
                // 注意　indexは0始まり
                case BrPrintLayout.L_2in1:
                    // For 2-in-1 the direction only chooses the axis: vertical-first orders stack
                    // the two originals top and bottom, the others place them side by side, and
                    // index 0 is always cell 0 whichever side the direction names.
                    // BrDrawingParam.Create has already converted the direction to match the
                    // orientation.
                    if (direction == BrPrintLayoutDirection.BottomThenRight || direction == BrPrintLayoutDirection.BottomThenLeft)
                    {
                        x = 0; // 奥側=0
                        y = index % 2;
                    }
                    else // RightThenBottom OR LeftThenBottom
                    {
                        x = index % 2;
                        y = 0; // 奥側=0
                    }
                    break;

                // 注意　indexは0始まり
                case BrPrintLayout.L_4in1:
                    switch (direction)
                    {
                        case BrPrintLayoutDirection.RightThenBottom:
                            // (0,0),(1,0),(0,1),(1,1)
                            x = index % 2;
                            y = index / 2;
                            break;
                        case BrPrintLayoutDirection.LeftThenBottom:
                            // (1,0),(0,0),(1,1),(0,1)
                            x = 1 - (index % 2);
                            y = index / 2;
                            break;
                        case BrPrintLayoutDirection.BottomThenRight:
                            // (0,0),(0,1),(1,0),(1,1)
                            x = index / 2;
                            y = index % 2;
                            break;
                        case BrPrintLayoutDirection.BottomThenLeft:
                            // (1,0),(1,1),(0,0),(0,1)
                            x = 1 - (index / 2);
                            y = index % 2;
                            break;
                        default:
                            // For grids of 4 or more cells, any direction other than the four
                            // listed is rejected.
                            throw new ArgumentException("Unknown Direction");
                    }
                    break;

                case BrPrintLayout.L_9in1:
                    // 注意　indexは0始まり
                    switch (direction)
                    {
                        case BrPrintLayoutDirection.RightThenBottom:
                            // (0,0),(1,0),(2,0),(0,1),(1,1),(2,1),(0,2),(1,2),(2,2)
                            x = index % 3;
                            y = index / 3;
                            break;
                        case BrPrintLayoutDirection.LeftThenBottom:
                            // (2,0),(1,0),(0,0),(2,1),(1,1),(0,1),(2,2),(1,2),(0,2)
                            x = 2 - (index % 3);
                            y = index / 3;
                            break;
                        case BrPrintLayoutDirection.BottomThenRight:
                            // (0,0),(0,1),(0,2),(1,0),(1,1),(1,2),(2,0),(2,1),(2,2)
                            x = index / 3;
                            y = index % 3;
                            break;
                        case BrPrintLayoutDirection.BottomThenLeft:
                            // (2,0),(2,1),(2,2),(1,0),(1,1),(1,2),(0,0),(0,1),(0,2)
                            x = 2 - (index / 3);
                            y = index % 3;
                            break;
                        default:
                            throw new ArgumentException("Unknown Direction");
                    }
                    break;

                case BrPrintLayout.L_16in1:
                    // 注意　indexは0始まり
                    switch (direction)
                    {
                        case BrPrintLayoutDirection.RightThenBottom:
                            // Uses the same four orders as 9-in-1 on a 4x4 grid: LeftThenBottom
                            // with index 5 gives x = 3 - 1 = 2 and y = 1.
                            x = index % 4;
                            y = index / 4;
                            break;
                        case BrPrintLayoutDirection.LeftThenBottom:
                            x = 3 - (index % 4);
                            y = index / 4;
                            break;
                        case BrPrintLayoutDirection.BottomThenRight:
                            x = index / 4;
                            y = index % 4;
                            break;
                        case BrPrintLayoutDirection.BottomThenLeft:
                            x = 3 - (index / 4);
                            y = index % 4;
                            break;
                        default:
                            throw new ArgumentException("Unknown Direction");
                    }
                    break;

                case BrPrintLayout.L_1in1:
                    break;
            }
        }

        /// <summary>
        /// 与えられた矩形の角から3つの点を返す (x, y, width, height のように角の情報を3つ持つ仕組みなので、足りない表現を足している)
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static BrPoint[] GetThreeCornersOfRectangle(BrRectangle rect)
        {
            // The order matches what DeskewImage reads from srcArea: the first point is the shared
            // corner, and the other two end its width edge and its height edge.
            BrPoint lt = new BrPoint(rect.X, rect.Y);
            BrPoint rt = new BrPoint(rect.X + rect.Width, rect.Y);
            BrPoint lb = new BrPoint(rect.X, rect.Y + rect.Height);

            return new BrPoint[] { lt, rt, lb };
        }

        /// <summary>
        /// 矩形に描画行列を適用し、新しい矩形を返す
        /// </summary>
        /// <param name="baseRectangle"></param>
        /// <param name="matrix"></param>
        /// <returns></returns>
        public static BrRectangle TransformRectangle(BrRectangle baseRectangle, BrAffineMatrix matrix)
        {
            // Transforms three corners and returns their axis-aligned bounding box. For
            // translations and quarter-turn rotations, the matrices this class passes in, the
            // three corners already include both distinct x values and both distinct y values, so
            // the box is exactly the moved rectangle; e.g. (0,0,100,50) under a shift of (10,20)
            // gives (10,20,100,50).
            BrPoint[] points = GetThreeCornersOfRectangle(baseRectangle);
            matrix.TransformPoints(points);

            // 必ず描画領域内に納める。（切れてもいいから）
            int rx = Math.Min(points[0].X, (Math.Min(points[1].X, points[2].X)));
            int ry = Math.Min(points[0].Y, (Math.Min(points[1].Y, points[2].Y)));
            // rw and rh hold the right and bottom edges, not sizes; the width and height are
            // formed from them in the return.
            int rw = Math.Max(points[0].X, (Math.Max(points[1].X, points[2].X)));
            int rh = Math.Max(points[0].Y, (Math.Max(points[1].Y, points[2].Y)));

            return new BrRectangle(rx, ry, rw - rx, rh - ry);
        }

        #region Classes

        /// <summary>
        /// 出力を作成するのに必要なパラメータクラス
        /// </summary>
        public class BrDrawingParam
        {
            /// <summary>
            /// Page-wide results computed once from the first original. DrawableAreaSize is the
            /// sheet's drawable area in the decided orientation, Angle the rotation used in the
            /// drawing matrix, AngleOfPaperTop the value reported to callers, and AutoRotate
            /// whether AutoRotation was requested. The two Nup sizes describe one grid cell with
            /// and without its scaled edges.
            /// </summary>
            public BrImageSize DrawableAreaSize;
            public BrPageImageParams DecidedParam;
            public int Angle;
            public int AngleOfPaperTop;
            public bool AutoRotate;
            public BrImageSize NupPaperAreaSize;
            public BrImageSize NupDrawableAreaSize;

            /// <summary>
            /// Only Create builds instances.
            /// </summary>
            private BrDrawingParam() { }


            /// <summary>
            /// Paramと印刷対象の原始イメージファイルを情報を加味して、出力を作成するのに必要なパラメーターを作成。
            /// </summary>
            /// <param name="param"></param>
            /// <param name="srcSize"></param>
            /// <param name="reverseRotation"></param>
            /// <returns></returns>
            public static BrDrawingParam Create(BrPageImageParams param, BrImageSize srcSize, bool reverseRotation, ref BrPrintOrientation refFirstPageOrientation)
            {
                // 描画エリア
                var tmp_collo = CalculateDrawableAreaSizeAndOrientation(param, srcSize, ref refFirstPageOrientation);

                // Item1 is the drawable size in the decided orientation, Item2 that orientation
                // (never AutoRotation), and Item3 whether AutoRotation was requested.
                BrImageSize drawableAreaSize = tmp_collo.Item1;
                BrPrintOrientation orient = tmp_collo.Item2;
                bool autoRotate = tmp_collo.Item3;

                // 2in1の場合は事前処理をかける
                BrPrintLayoutDirection layoutDirection = ConvertLayoutDirectionIf2in1(orient, param.Layout, param.LayoutDirection);

                // A new BrPageImageParams built from param with the decided orientation and
                // direction; later steps read it, and param itself is not modified here.
                BrPageImageParams decidedParam = new BrPageImageParams(param)
                {
                    Orientation = orient,
                    LayoutDirection = layoutDirection,
                };

                int angle = 0; // 描画行列の値 (0, 90, 180, 270のみ)。左に90度回転した時：270度
                int angleOfPaperTop = 0; // 論理的な値 0: LeftTop 90: RightTop
                // Landscape turns the drawing a quarter turn and reports the paper top at 90;
                // Portrait leaves both values at 0.
                if (orient == BrPrintOrientation.Landscape)
                {
                    angle = RIGHT_ANGLE_ROTATE; angleOfPaperTop = RIGHT_ANGLE_ROTATE;
                }
                // Reversal adds a half turn to the drawing angle only, giving 180 for Portrait or
                // 270 for Landscape, while AngleOfPaperTop stays 0 or 90.
                if (reverseRotation)
                {
                    angle = angle + HALF_ROTATE;
                }

                BrImageSize nupPaperAreaSize;
                BrImageSize nupDrawableAreaSize;
                // Cell sizes depend on the decided orientation, because a 2-in-1 grid is 1x2 in
                // Portrait and 2x1 otherwise.
                CalculatePrintLayoutDrawableAreaSize(drawableAreaSize, decidedParam, out nupPaperAreaSize, out nupDrawableAreaSize);

                return new BrDrawingParam()
                {
                    DrawableAreaSize = drawableAreaSize,
                    DecidedParam = decidedParam,
                    Angle = angle,
                    AngleOfPaperTop = angleOfPaperTop,
                    NupPaperAreaSize = nupPaperAreaSize,
                    NupDrawableAreaSize = nupDrawableAreaSize,
                    AutoRotate = autoRotate,
                };
            }

            /// <summary>
            /// 入力条件から描画物を作成するときの領域と向きを算出する。
            /// </summary>
            /// <param name="param"></param>
            /// <param name="firstImageSize"></param>
            /// <param name="refFirstPageOrientation"></param>
            /// <returns></returns>
            private static Tuple<BrImageSize, BrPrintOrientation, bool> CalculateDrawableAreaSizeAndOrientation(BrPageImageParams param, BrImageSize firstImageSize, ref BrPrintOrientation refFirstPageOrientation)
            {
                // Decides the orientation and the sheet's drawable size in pixels: media size
                // times DPI, less twice the offsets. Landscape swaps the sheet's width and height
                // before subtracting. For 2-in-1 the two offsets are swapped first and the result
                // is turned afterwards. When the caller passes AutoRotation in
                // refFirstPageOrientation, the decided orientation is written back to it.
                bool autoRotate = false;
                BrPrintOrientation baseOrientation = param.Orientation;
                double baseWidth = param.MediaSize.Width * param.DPI.Width;
                double baseHeight = param.MediaSize.Height * param.DPI.Height;
                double baseLeftOffset = param.GetOffsetWidth();
                double baseTopOffset = param.GetOffsetHeight();

                // Nup時のoffset仕様に合わせるための事前処理
                if (param.Layout == BrPrintLayout.L_2in1)
                {
                    baseLeftOffset = param.GetOffsetHeight();
                    baseTopOffset = param.GetOffsetWidth();
                }

                BrPrintOrientation orient;
                double drawingWidth, drawingHeight;
                switch (baseOrientation)
                {
                    case BrPrintOrientation.Portrait:
                        drawingWidth = baseWidth - (baseLeftOffset * 2);
                        drawingHeight = baseHeight - (baseTopOffset * 2);
                        orient = BrPrintOrientation.Portrait;
                        break;
                    case BrPrintOrientation.Landscape:
                        drawingWidth = baseHeight - (baseLeftOffset * 2);
                        drawingHeight = baseWidth - (baseTopOffset * 2);
                        orient = BrPrintOrientation.Landscape;
                        break;
                    case BrPrintOrientation.AutoRotation:
                        // まず、縦長で印刷：正しい方の画像：フィットモードの場合のScaleを調べる
                        double drawingWidth2 = baseWidth - (baseLeftOffset * 2);
                        // AutoRotation compares the uniform fit scale of the first original on an
                        // upright page with its scale on a sideways page, where the width is
                        // measured along the sheet's height. With no offsets, a 2480x3508 sheet
                        // and a 3000x2000 original give min(0.827, 1.754) = 0.827 upright and
                        // min(1.169, 1.24) = 1.169 sideways, so Landscape is chosen; equal scales
                        // also choose Landscape.
                        double toWidth1 = drawingWidth2 / firstImageSize.WidthPixel;
                        double drawingHeight2 = baseHeight - (baseTopOffset * 2);
                        double toHeight1 = drawingHeight2 / firstImageSize.HeightPixel;
                        double portraitToSimpleScale = Math.Min(toWidth1, toHeight1);

                        // 次に、横長で印刷：逆向きの画像：フィットモードの場合のScaleを調べる
                        double drawingHeight3 = baseHeight - (baseLeftOffset * 2);
                        double toHeight2 = drawingHeight3 / firstImageSize.WidthPixel;
                        double drawingWidth3 = baseWidth - (baseTopOffset * 2);
                        double toWidth2 = drawingWidth3 / firstImageSize.HeightPixel;
                        double landscapeToSimpleScale = Math.Min(toHeight2, toWidth2);

                        autoRotate = true;
                        // Only an incoming AutoRotation triggers the comparison; when the caller
                        // already holds an orientation, such as one written back for an earlier
                        // page, that orientation is reused.
                        if (refFirstPageOrientation == BrPrintOrientation.AutoRotation)
                        {
                            // 縦横印刷で縦の方が大きいとき
                            if (portraitToSimpleScale > landscapeToSimpleScale)
                            {
                                orient = BrPrintOrientation.Portrait;
                            }
                            else // 縦横印刷で横の方が大きいとき
                            {
                                orient = BrPrintOrientation.Landscape;
                            }
                        }
                        else
                        {
                            // 2-in-1 gets back the swapped orientation, so it is swapped back here.
                            orient = param.Layout == BrPrintLayout.L_2in1 ? SwitchPortraitAndLandscape(refFirstPageOrientation) : refFirstPageOrientation;
                        }

                        if (orient == BrPrintOrientation.Portrait)
                        {
                            drawingWidth = drawingWidth2;
                            drawingHeight = drawingHeight2;
                        }
                        else
                        {
                            // Landscape: the page's width runs along the sheet's height, as in
                            // the Landscape case above.
                            drawingWidth = drawingHeight3;
                            drawingHeight = drawingWidth3;
                        }
                        break;
                    default:
                        // Any orientation other than Portrait, Landscape or AutoRotation is
                        // rejected.
                        throw new ArgumentException("Not Supported Orientation: " + baseOrientation.ToString());
                }

                // 2in1の場合で横長印刷は後処理
                if (param.Layout == BrPrintLayout.L_2in1)
                {
                    // For 2-in-1 the decided orientation and the drawable sides are swapped, e.g.
                    // a Portrait 2400x3300 area becomes a Landscape 3300x2400 area, and this
                    // swapped orientation is the one written back to the caller.
                    orient = SwitchPortraitAndLandscape(orient);
                    double tmp = drawingWidth;
                    drawingWidth = drawingHeight;
                    drawingHeight = tmp;
                }

                // "AutoRotation"の場合はDraw後のものを置き換える
                if (refFirstPageOrientation == BrPrintOrientation.AutoRotation)
                {
                    refFirstPageOrientation = orient;
                }

                return Tuple.Create(new BrImageSize(drawingWidth, drawingHeight), orient, autoRotate);
            }

            /// <summary>
            /// N in 1の場合の描画領域を計算する。
            /// </summary>
            /// <param name="orgDrawableAreaSize">描画領域の全体サイズ（切れる端は含まない、例 100x200）</param>
            /// <param name="param">描画領域を切る際のパラメータ</param>
            /// <param name="nupPaperAreaSize">切る前のピクセルサイズ（端の切れる部分を含む、例 100x200）</param>
            /// <param name="nupDrawableAreaSize">切った後のピクセルサイズ（端の切れる部分を含まない、例 100x200）</param>
            private static void CalculatePrintLayoutDrawableAreaSize(BrImageSize orgDrawableAreaSize, BrPageImageParams param, out BrImageSize nupPaperAreaSize, out BrImageSize nupDrawableAreaSize)
            {
                // Splits the sheet's drawable area into a grid: 2-in-1 is one column by two rows
                // when the decided orientation is Portrait and two by one otherwise, 4, 9 and
                // 16-in-1 are square grids, and anything else is a single cell.
                int widthCount;
                int heightCount;
                switch (param.Layout)
                {
                    case BrPrintLayout.L_2in1:
                        if (param.Orientation == BrPrintOrientation.Portrait)
                        {
                            widthCount = 1;
                            heightCount = 2;
                        }
                        else
                        {
                            widthCount = 2;
                            heightCount = 1;
                        }
                        break;
                    case BrPrintLayout.L_4in1:
                        widthCount = 2;
                        heightCount = 2;
                        break;
                    case BrPrintLayout.L_9in1:
                        widthCount = 3;
                        heightCount = 3;
                        break;
                    case BrPrintLayout.L_16in1:
                        widthCount = 4;
                        heightCount = 4;
                        break;
                    default:
                        widthCount = 1;
                        heightCount = 1;
                        break;
                }

                double orgWidthSizePixel = orgDrawableAreaSize.WidthPixel;
                double orgHeightSizePixel = orgDrawableAreaSize.HeightPixel;

                // 本来の幅x高さサイズのうち、プリンタのオフセット量の割合から、切れる側のピクセル数を算出する
                double cutWidthPixel = orgDrawableAreaSize.WidthPixel * param.Offset.X / (param.MediaSize.Width - 2f * param.Offset.X);
                double cutHeightPixel = orgDrawableAreaSize.HeightPixel * param.Offset.Y / (param.MediaSize.Height - 2f * param.Offset.Y);
                // The cut pixels convert the printer offset into pixels at the drawable area's
                // scale (offset divided by media size less both offsets), e.g. 750 pixels wide,
                // media 8 and offset 0.25 give 750 × 0.25 / 7.5 = 25. These edges are then shared
                // out so that each cell is a shrunken copy of the whole sheet with its own scaled
                // edges.
                double nupPaperWidth = PageToNUpPaperAreaLength(widthCount, orgWidthSizePixel, cutWidthPixel);
                double nupPaperHeight = PageToNUpPaperAreaLength(heightCount, orgHeightSizePixel, cutHeightPixel);

                nupPaperAreaSize = new BrImageSize(nupPaperWidth, nupPaperHeight);
                double nupDrawableWidthByPage = PageToNUpDrawableAreaLength(widthCount, orgWidthSizePixel, cutWidthPixel);
                double nupDrawableHeightByPage = PageToNUpDrawableAreaLength(heightCount, orgHeightSizePixel, cutHeightPixel);

                nupDrawableAreaSize = new BrImageSize(nupDrawableWidthByPage, nupDrawableHeightByPage);
            }

            /// <summary>
            /// Drawable length of one cell, L² / (nL + 2(n−1)c): n cells plus 2(n−1) scaled edges
            /// of c·L / (nL + 2(n−1)c) between them exactly fill L. For example, n = 2, L = 1000
            /// and c = 50 give 1,000,000 / 2100 ≈ 476.19, with scaled edges of about 23.81. For n =
            /// 1 the result is L.
            /// </summary>
            private static double PageToNUpDrawableAreaLength(int numberOfNupArea, double imageLength, double offsetLength)
            {
                return (imageLength * imageLength) / ((numberOfNupArea * imageLength) + (2 * (numberOfNupArea - 1) * offsetLength));
            }

            /// <summary>
            /// Cell length including both scaled edges, i.e. the drawable length plus twice the
            /// scaled edge: n = 2, L = 1000 and c = 50 give 1000 × 1100 / 2100 ≈ 523.81, which
            /// keeps the whole sheet's ratio L / (L + 2c). Cells are placed at multiples of this
            /// length.
            /// </summary>
            private static double PageToNUpPaperAreaLength(int numberOfNupArea, double imageLength, double offsetLength)
            {
                return (imageLength * (imageLength + (2 * offsetLength)) / ((numberOfNupArea * imageLength) + (2 * (numberOfNupArea - 1) * offsetLength)));
            }


            /// <summary>
            /// 2in1の場合には、印刷方向に従ってレイアウト方向を調整する
            /// </summary>
            /// <param name="orientation"></param>
            /// <param name="layout"></param>
            /// <param name="layoutDirection"></param>
            /// <returns></returns>
            private static BrPrintLayoutDirection ConvertLayoutDirectionIf2in1(BrPrintOrientation orientation, BrPrintLayout layout, BrPrintLayoutDirection layoutDirection)
            {
                // NinInOneが2-in-1でない場合はそのまま返す
                if (layout != BrPrintLayout.L_2in1)
                {
                    return layoutDirection;
                }

                // For 2-in-1 the two cells lie along one axis, so the direction is converted to
                // the form whose first step follows that axis. Portrait (two rows) gets the
                // vertical-first form and Landscape the horizontal-first form, while the left or
                // right side of the request is kept; other layouts pass through unchanged.
                BrPrintLayoutDirection retDirection = layoutDirection;
                if (orientation == BrPrintOrientation.Portrait)
                {
                    if (retDirection == BrPrintLayoutDirection.LeftThenBottom)
                    {
                        retDirection = BrPrintLayoutDirection.BottomThenLeft;
                    }
                    else if (retDirection == BrPrintLayoutDirection.RightThenBottom)
                    {
                        retDirection = BrPrintLayoutDirection.BottomThenRight;
                    }
                }
                else
                {
                    if (retDirection == BrPrintLayoutDirection.BottomThenLeft)
                    {
                        retDirection = BrPrintLayoutDirection.LeftThenBottom;
                    }
                    else if (retDirection == BrPrintLayoutDirection.BottomThenRight)
                    {
                        retDirection = BrPrintLayoutDirection.RightThenBottom;
                    }
                }

                return retDirection;
            }

            /// <summary>
            /// 印刷方向を反転させる。
            /// </summary>
            /// <param name="orientation"></param>
            /// <returns></returns>
            private static BrPrintOrientation SwitchPortraitAndLandscape(BrPrintOrientation orientation)
            {
                // Only Portrait and Landscape are meant to be swapped; AutoRotation throws, and
                // any other value is treated like Landscape and gives Portrait.
                if (orientation == BrPrintOrientation.AutoRotation)
                {
                    throw new ArgumentException("invalid arg orientation: " + orientation.ToString());
                }

                if (orientation == BrPrintOrientation.Portrait)
                {
                    return BrPrintOrientation.Landscape;
                }
                else
                {
                    return BrPrintOrientation.Portrait;
                }
            }
        }

        /// <summary>
        /// 画像サイズを定義したクラス
        /// </summary>
        public class BrImageSize
        {
            /// <summary>
            /// Pixel sizes held as double, so fractional results of DPI products and grid division
            /// are kept until they are cast to int.
            /// </summary>
            public double WidthPixel;
            public double HeightPixel;

            public BrImageSize(double widthPixel, double heightPixel)
            {
                WidthPixel = widthPixel;
                HeightPixel = heightPixel;
            }
        }

        /// <summary>
        /// 画像サイズを定義したクラス
        /// </summary>
        public class BrImageSizeInt
        {
            /// <summary>
            /// Integer counterpart used for the canvas size and the preview limit, where sizes are
            /// whole pixels.
            /// </summary>
            public int WidthPixel;
            public int HeightPixel;

            public BrImageSizeInt(int widthPixel, int heightPixel)
            {
                WidthPixel = widthPixel;
                HeightPixel = heightPixel;
            }
        }

        #endregion
    }
}
