/*
 * Builds raster page images for printing and preview: it rotates or deskews single images, writes
 * all-white JPEGs, and composes one or more source image files onto one white canvas sized from
 * the media size and DPI. CreatePreviewImage and CreatePrintableImage both call
 * CreatePrintableImageProcess. That method validates its input and, on the first image only,
 * derives a BrDrawingParam that fixes orientation, angle and the N-in-1 cell sizes for every later
 * image. For each image, CreateMatrixAndRectForDrawing chains scaling, N-in-1 cell placement, page
 * rotation and an optional preview offset into one affine matrix plus a clip rectangle. That
 * rectangle can be intersected with the margin area and shrunk to a maximum preview size before
 * drawing.
 */
namespace Rendatix.Imaging
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Rendatix.Common.Device;
	using IO;

	/// <summary>
	/// BrImageの作成をするクラス
	/// </summary>
	public class BrPageImageCreator
	{
		#region Constant
		/// <summary>
		/// BrImageを90度回転させる
		/// </summary>
		public const int RIGHT_ANGLE_ROTATE = 90;
		/// <summary>
		/// BrImageを180度回転させる
		/// </summary>
		public const int HALF_ROTATE = 180;
		/// <summary>
		/// BrImageを270度回転させる
		/// </summary>
		public const int THREE_RIGHT_ANGLES_ROTATE = 270;

		/// <summary>
		/// BrImageを360度、つまりBrImage回転しないようにする
		/// </summary>
		public const int ROUND_ROTATE = 360;
		#endregion Constant

		#region Field

		/// <summary>
		/// イメージを生成するファクトリー
		/// </summary>
		private IBrImageFactory _imageFactry;

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BrPageImageCreator()
		{
			// The factory is read from the current environment once here, and every image this
			// instance creates comes from it.
			this._imageFactry = Rendatix.Environment.Current.ImageFactory;
		}

		/// <summary>
		///  角度から、ラジアンを求める。
		/// </summary>
		/// <param name="degree">角度</param>
		/// <returns>ラジアン</returns>
		private static float Radian(int degree)
		{
			// Maps degrees to radians by dividing by 180 and multiplying by pi, so 90 gives pi/2
			// and 270 gives 3pi/2; any int is accepted, including negatives and values above 360.
			return (degree / (float)HALF_ROTATE) * (float)Math.PI;
		}

		/// <summary>
		/// 指定された画像を回転させた画像を返す。
		/// </summary>
		/// <param name="image">回転させたい画像パス</param>
		/// <param name="degree">回転させたい角度</param>
		/// <returns>回転して生成した新しい画像</returns>
		public IBrImage CreateRotateImage(IBrFileInfo image, int degree)
		{
			GC.Collect();
			IBrImage imageRotate = null;

			// まずは、指定された画像を開く
			using (var sourceImage = this._imageFactry.CreateImageObject(image))
			{
				var sw = sourceImage.Width;
				var sh = sourceImage.Height;

				// 回転したときの角度から、回転後の幅と高さを算出する
				float rad = Radian(degree);
				// The output size is the bounding box of the rotated source: for a 100x50 image at
				// 30 degrees, dw = 100*0.866 + 50*0.5 = 111 and dh = 100*0.5 + 50*0.866 = 93 after
				// truncation; at 90 degrees width and height simply swap.
				var dw = (int)((sw * Math.Abs(Math.Cos(rad))) + (sh * Math.Abs(Math.Sin(rad))));
				var dh = (int)((sw * Math.Abs(Math.Sin(rad))) + (sh * Math.Abs(Math.Cos(rad))));

				// The source centre is moved to the origin, rotated there, and then moved to the
				// centre of the dw x dh canvas, so the rotated picture stays centred and no part
				// of it goes negative.
				var mtX = BrAffineMatrix.MakeTranslateMatrix(-sw * 0.5f, -sh * 0.5f);
				mtX.AppendRotate(rad);
				mtX.AppendTranslate(dw * 0.5f, dh * 0.5f);
				// The canvas starts white, so the corners the rotated picture does not cover stay
				// white.
				imageRotate = this._imageFactry.CreateWhiteImageObject(dw, dh);

				// The two nulls fill the positions that CreatePrintableImageProcess uses for the
				// clip rectangle and the color matrix, so nothing is clipped or recoloured.
				imageRotate.DrawTransformedImage(sourceImage, mtX, null, null);
			}

			// The source is disposed by the using block, but the new rotated image is returned
			// undisposed for the caller to keep.
			return imageRotate;
		}

		/// <summary>
		/// 指定されたImageを指定された角度を回転させる。
		/// </summary>
		/// <param name="image">回転させたい画像パス</param>
		/// <param name="degree">回転させたい角度</param>
		public void RotateImage(IBrImage image, int degree)
		{
			// Same size and matrix math as CreateRotateImage, but it works on an image that is
			// already open and replaces its contents instead of returning a new object.
			int sw = image.Width;
			int sh = image.Height;

			// 回転したときの角度から、回転後の幅と高さを算出する
			float rad = (degree / (float)HALF_ROTATE) * (float)Math.PI;
			int dw = (int)((sw * Math.Abs(Math.Cos(rad))) + (sh * Math.Abs(Math.Sin(rad))));
			int dh = (int)((sw * Math.Abs(Math.Sin(rad))) + (sh * Math.Abs(Math.Cos(rad))));

			var mtX = BrAffineMatrix.MakeTranslateMatrix(-sw * 0.5f, -sh * 0.5f);
			mtX.AppendRotate(rad);
			mtX.AppendTranslate(dw * 0.5f, dh * 0.5f);
			IBrImage bi2 = this._imageFactry.CreateWhiteImageObject(dw, dh);
			bi2.DrawTransformedImage(image, mtX, null, null);

			// The caller's image object now carries the rotated pixels and its new width and
			// height.
			image.Replace(bi2);
		}

		/// <summary>
		/// 傾きのある画像の傾きを補正する。
		/// </summary>
		/// <param name="image">補正する画像</param>
		/// <param name="srcArea">傾き補正の基準となる面積</param>
		public void DeskewImage(IBrImage image, BrPoint[] srcArea)
		{
			// srcArea needs at least three points; point 0 is the shared corner, and the edges to
			// points 1 and 2 give the output width and height through their lengths.
			var vecTY = new BrVector(srcArea[1], srcArea[0]);
			var vecRX = new BrVector(srcArea[2], srcArea[0]);

			var dstImage = this._imageFactry.CreateWhiteImageObject((int)vecTY.Length, (int)vecRX.Length);

			// Moving srcArea[0] to the origin first means the inverse skew matrix turns the two
			// slanted edges around that corner, not around the page origin.
			var mtX = BrAffineMatrix.MakeTranslateMatrix(-srcArea[0].X, -srcArea[0].Y);
			var mtSkew = CreateSkewMatrix(srcArea);
			// CreateSkewMatrix maps the straight axes onto the slanted edges, so its inverse is
			// what straightens the slanted content.
			mtSkew = BrAffineMatrix.CreateInverseMatrix(mtSkew);
			mtX.Append(mtSkew);

			dstImage.DrawTransformedImage(image, mtX, null, null);

			image.Replace(dstImage);
		}

		/// <summary>
		/// 傾きを補正するために、傾きの行列を生成するメソッド
		/// </summary>
		/// <param name="skewedArea">傾き</param>
		/// <returns>傾きをかけた行列</returns>
		private static BrAffineMatrix CreateSkewMatrix(BrPoint[] skewedArea)
		{
			// Both edge vectors are normalised to unit length, so the matrix only carries
			// direction and never scale; a zero-length edge divides by zero and gives NaN or
			// infinity, not an exception.
			var vecTY = new BrVector(skewedArea[1], skewedArea[0]);
			double lengthTY = vecTY.Length;

			float p0 = (float)(-vecTY.Y / lengthTY);
			float p1 = (float)(vecTY.X / lengthTY);

			var vecRX = new BrVector(skewedArea[2], skewedArea[0]);
			double lengthRX = vecRX.Length;

			float q0 = (float)(vecRX.X / lengthRX);
			float q1 = (float)(vecRX.Y / lengthRX);

			// The translation parts are zero because CreateSkewMatrix only handles the skew and
			// DeskewImage adds the translation separately.
			return new BrAffineMatrix(q1, -p0, q0, p1, 0f, 0f);
		}

		/// <summary>
		/// 指定されたサイズから全体が白いJPEG画像を生成するメソッド。
		/// </summary>
		/// <param name="width">生成したい横幅</param>
		/// <param name="height">生成したい縦</param>
		/// <param name="outfile">出力ファイル名</param>
		/// <returns>Jpg生成結果</returns>
		public bool CreateWhiteJpeg(int width, int height, IBrFileInfo outfile)
		{
			// The image is disposed as soon as SaveTo returns; any failure while saving reaches
			// the caller as an exception, because the method has no path that returns false.
			using (var bi = this._imageFactry.CreateWhiteImageObject(width, height))
			{
				// JPEG に出力
				bi.SaveTo(outfile, BrImageFormat.JPEG, 100);
			}

			return true;
		}

		/// <summary>
		/// プレビュー用の画像を生成する。
		/// </summary>
		/// <param name="orgImageFiles">生成される画像ファイルのインスタンス</param>
		/// <param name="param">印刷画像作成設定パラメータのインスタンス</param>
		/// <param name="maxPreviewSize">最大プレビューサイズのインスタンス</param>
		/// <param name="angleOfPaperTop">生成された画像の角度</param>
		/// <param name="firstPageOrientation">first page orienatation</param>
		/// <param name="useOffsetParam">trueなら生成された画像のオフセット位置をparamとしているとき、falseならオフセットした位置がpaperの端であったときは、0とする。</param>
		/// <param name="reverseRotation">ユーザ指定半回転後のままなら(そして生成した画像が縦(高さ>横)なら)falseであればよい。</param>
		/// <returns>生成した印刷用画像</returns>
		public IBrImage CreatePreviewImage(List<IBrFileInfo> orgImageFiles, BrPageImageParams param, 
			BrImageSizeInt maxPreviewSize, out int angleOfPaperTop, ref BrPrintOrientation firstPageOrientation,
			bool useOffsetParam = true, bool reverseRotation = false)
		{
			// Passes the size cap but false for the preview flag, so canvas and offset handling
			// match printing, and only the final shrink to maxPreviewSize differs.
			return this.CreatePrintableImageProcess(orgImageFiles, param, maxPreviewSize, out angleOfPaperTop, 
				ref firstPageOrientation, useOffsetParam, reverseRotation, false);
		}

		/// <summary>
		/// 印刷用画像を生成する。
		/// </summary>
		/// <param name="orgImageFiles">生成される画像ファイルのインスタンス</param>
		/// <param name="param">印刷画像作成設定パラメータのインスタンス</param>
		/// <param name="angleOfPaperTop">生成された画像の角度</param>
		/// <param name="firstPageOrientation">first page orienatation</param>
		/// <param name="useOffsetParam">trueなら生成された画像のオフセット位置をparamとしているとき、falseならオフセットした位置がpaperの端であったときは、0とする。</param>
		/// <param name="reverseRotation">ユーザ指定半回転後のままなら(そして生成した画像が縦(高さ>横)なら)falseであればよい。</param>
		/// <param name="preview">プレビューならtrue</param>
		/// <returns>生成した印刷用画像</returns>
		public IBrImage CreatePrintableImage(List<IBrFileInfo> orgImageFiles, BrPageImageParams param, out int angleOfPaperTop, 
			ref BrPrintOrientation firstPageOrientation, bool useOffsetParam = true, bool reverseRotation = false, bool preview = false)
		{
			// A null maxPreviewSize disables the shrink step, so the canvas keeps the full
			// media-size-times-DPI resolution.
			return this.CreatePrintableImageProcess(orgImageFiles, param, null, out angleOfPaperTop, ref firstPageOrientation, useOffsetParam,
				reverseRotation, preview);
		}

		/// <summary>
		/// Shared worker for both public entry points: it checks the input, builds the canvas from
		/// the first image, then draws each image into its cell on that same canvas.
		/// </summary>
		private IBrImage CreatePrintableImageProcess(List<IBrFileInfo> orgImageFiles, BrPageImageParams param, BrImageSizeInt maxPreviewSize,
			out int angleOfPaperTop, ref BrPrintOrientation firstPageOrientation, bool useOffsetParam = true, bool reverseRotation = false,
			bool preview = false)
		{
			GC.Collect();
			if (orgImageFiles == null || param == null)
			{
				// The null checks on the list and on param come before any image is opened, so bad
				// input fails before any work is done.
				throw new ArgumentNullException("");
			}

			if (param.MediaSize == null || param.Offset == null || param.DPI == null)
			{
				throw new ArgumentException("");
			}

			// The integer value of param.Layout caps the number of files, and an empty list is
			// rejected; this is what lets the loop below always run its first iteration.
			if (orgImageFiles.Count < 1 || orgImageFiles.Count > (int)param.Layout)
			{
				throw new ArgumentException("arg orgImageFiles's count is invalid. orgImageFiles.Count: " 
					+ orgImageFiles.Count + ", param.Layout: " + param.Layout.ToString());
			}

			if (maxPreviewSize != null)
			{
				// A zero width or height is accepted and leads to a zero shrink rate in
				// GetLessThanMaxSize; only negative sizes are rejected.
				if (maxPreviewSize.WidthPixel < 0 || maxPreviewSize.HeightPixel < 0)
				{
					throw new ArgumentException(String.Format(
						"arg maxPreviewSize is invalid. WidthPixel: {0}, HeightPixel: {1}",
						maxPreviewSize.WidthPixel, maxPreviewSize.HeightPixel));
				}
			}

			BrColorMatrix colorMatrix = null;
			// Grayscale and MonoOrDithering both get the same weight row for all three channels,
			// and those weights add up to about 1.0; every other color mode draws with no color
			// matrix.
			if (param.ColorProcessing == BrColorProcessing.Grayscale
				|| param.ColorProcessing == BrColorProcessing.MonoOrDithering)
			{
				var grayScalMat = new float[] {
					0.298912f,
					0.586611f,
					0.114478f,
					0.0f,
					0.0f
				};
				colorMatrix = new BrColorMatrix(grayScalMat, grayScalMat, grayScalMat, null);
			}

			IBrImage printableImage = null;
			BrRectangle clippingRectOnImage = null;
			// The out parameter must be assigned on every path, and the first loop pass overwrites
			// it with the real value.
			angleOfPaperTop = 0;
			BrDrawingParam drawingParam = null;
			float shrinkRate = 1.0f;
			// Everything decided on the first pass (drawing parameters, margin clip, canvas and
			// shrink rate) is reused for the later images. So every image follows the orientation
			// chosen from the first image's size.
			for (int i = 0; i < orgImageFiles.Count; ++i)
			{
				using (var sourceImage = this._imageFactry.CreateImageObject(orgImageFiles[i]))
				{
					var srcSize = new BrImageSize(sourceImage.Width, sourceImage.Height);
					if (i == 0)
					{
						// When firstPageOrientation comes in as AutoRotation, Create writes the
						// chosen Portrait or Landscape back into it, so the caller can pass it on
						// to later pages.
						drawingParam = BrDrawingParam.Create(param, srcSize, reverseRotation, ref firstPageOrientation);
						angleOfPaperTop = drawingParam.AngleOfPaperTop;

						BrImageSize canvasSize = CalcCanvasSize(param, useOffsetParam, preview);
						if (param.Margin != null)
						{
							// Margins are multiplied by DPI like MediaSize. For example, a
							// 2480-pixel-wide canvas at 300 DPI with 0.5 left and right margins
							// gives x = 150 and w = 2480 - 300 = 2180.
							double x = param.Margin.Left * param.DPI.Width;
							double y = param.Margin.Top * param.DPI.Height;

							double w = (canvasSize.WidthPixel - ((param.Margin.Left + param.Margin.Right) * param.DPI.Width));
							double h = (canvasSize.HeightPixel - ((param.Margin.Top + param.Margin.Bottom) * param.DPI.Height));

							clippingRectOnImage = new BrRectangle((int)x, (int)y, (int)w, (int)h);
						}

						// The canvas size is truncated to whole pixels here; the double-precision
						// size is still what feeds the margin rectangle above.
						BrImageSizeInt dstSize = new BrImageSizeInt((int)canvasSize.WidthPixel, (int)canvasSize.HeightPixel);
						if (maxPreviewSize != null)
						{
							// The size is shrunk to fit the cap, and the same rate is applied to
							// every image's matrix and clip rectangle below, so the layout scales
							// evenly.
							dstSize = GetLessThanMaxSize(dstSize, maxPreviewSize, out shrinkRate);
						}

						printableImage = this._imageFactry.CreateWhiteImageObject(dstSize.WidthPixel, dstSize.HeightPixel);
					}

					BrAffineMatrix matrix;
					BrRectangle distRect;
					// Each image gets its own matrix and clip rectangle based on its own source
					// size and on its index, which selects the N-in-1 cell.
					CreateMatrixAndRectForDrawing(drawingParam, srcSize, i, useOffsetParam, preview, out matrix, out distRect);

					if (clippingRectOnImage != null)
					{
						// Drawing is limited to the part of the image's cell that lies inside the
						// margins; if the cell has no clip rectangle, the margin rectangle is used
						// unchanged.
						distRect = ExtractOverlappedRectangle(clippingRectOnImage, distRect);
					}

					if (maxPreviewSize != null)
					{
						// The scaling is appended last, so it scales final canvas coordinates,
						// after rotation and offsets have been placed at full resolution.
						matrix.AppendScaling(shrinkRate, shrinkRate);
						if (distRect != null)
						{
							distRect = GetScaledRect(distRect, shrinkRate);
						}
					}

					// All images draw onto the same canvas, so later cells never erase earlier
					// ones unless their clip rectangles overlap.
					printableImage.DrawTransformedImage(sourceImage, matrix, distRect, colorMatrix);
				}
			}
			// The canvas is returned undisposed; each source image was disposed at the end of its
			// loop pass.
			return printableImage;
		}

		/// <summary>
		/// 指定された印刷設定から画像ファイルを印刷可能な画像サイズに変換させる変換行列及び切り抜き矩形領域を算出させるメソッド。
		/// </summary>
		/// <param name="drawingParam">印刷設定</param>
		/// <param name="srcImageSize">生成する画像サイズ</param>
		/// <param name="indexOfNin1">N-in-1 印刷可能設定パラメータ</param>
		/// <param name="withOffsetOnCanvas">getoffset</param>
		/// <param name="preview">Preview</param>
		/// <param name="matrix">変換行列</param>
		/// <param name="clipRect">切り取り領域</param>
		public static void CreateMatrixAndRectForDrawing(BrDrawingParam drawingParam, BrImageSize srcImageSize, int indexOfNin1, 
			bool withOffsetOnCanvas, bool preview, out BrAffineMatrix matrix, out BrRectangle clipRect)
		{
			// The matrix is built in a fixed order: an optional quarter turn for auto-rotation,
			// then scaling and alignment inside one cell, then the move to the N-in-1 cell, then
			// the page rotation, and finally the preview offset. Changing this order changes which
			// coordinate space each step works in.
			BrPageImageParams decidedParam = drawingParam.DecidedParam;

			matrix = BrAffineMatrix.MakeIdentityMatrix();
			clipRect = null;

			BrPageImageCreator.BrImageSize decidedSize = drawingParam.DrawableAreaSize;

			var layoutDirection = decidedParam.LayoutDirection;

			// dstWidth and dstHeight are the drawable size of a single N-in-1 cell; for a 1-in-1
			// layout that is the whole drawable area.
			var dstWidth = drawingParam.NupDrawableAreaSize.WidthPixel;
			var dstHeight = drawingParam.NupDrawableAreaSize.HeightPixel;

			var scaleCalc = new DrawImageSettingConverter(srcImageSize.WidthPixel, srcImageSize.HeightPixel, dstWidth, dstHeight,
				decidedParam.ScalingType, drawingParam.AutoRotate);

			if (scaleCalc.NeedRotation)
			{
				// After the 90-degree turn the picture lies at negative x, so shifting right by
				// the source height, which is its new width, brings it back to start at x = 0.
				matrix.AppendRotate((float)(Math.PI / 2.0));
				matrix.AppendTranslate((float)srcImageSize.HeightPixel, 0);
			}

			// With custom scaling, a negative scale mirrors the picture across the origin. The
			// alignment offsets below move it back into the cell: for SetInputWidth 1000 and
			// ScaleX -0.5 with Left alignment, the content spans -500..0, and diffX = 500 moves it
			// to 0..500.
			if (decidedParam.ScalingType == BrPrintScale.CustomScaling)
			{
				BrPrintCustomScaling customScale = decidedParam.CustomScaling;
				if (customScale != null)
				{
					float diffX = 0;
					if (customScale.HAlignment == BrHorizontalAlignment.Center)
					{
						// Centring also works for negative scales: with dstWidth 2000,
						// SetInputWidth 1000 and ScaleX -0.5, diffX = (2000 + 500) / 2 = 1250,
						// which puts the mirrored span at 750..1250.
						diffX = (float)((dstWidth - (scaleCalc.SetInputWidth * customScale.ScaleX)) / 2);
					}
					else if (customScale.HAlignment == BrHorizontalAlignment.Right)
					{
						if (customScale.ScaleX < 0)
						{
							// A mirrored picture extends leftward from its origin, so putting the
							// origin at the right edge of the cell right-aligns it.
							diffX = (float)dstWidth;
						}
						else
						{
							diffX = (float)(dstWidth - (scaleCalc.SetInputWidth * customScale.ScaleX));
						}
					}
					else if (customScale.HAlignment == BrHorizontalAlignment.Left)
					{
						if (customScale.ScaleX < 0)
						{
							diffX = (float)-(scaleCalc.SetInputWidth * customScale.ScaleX);
						}
					}

					float diffY = 0;
					if (customScale.VAlignment == BrVerticalAlignment.Center)
					{
						// Vertical alignment follows the same rules as horizontal: Center halves
						// the leftover height, Bottom uses the full height for negative scales,
						// and Top only moves mirrored content.
						diffY = (float)((dstHeight - (scaleCalc.SetInputHeight * customScale.ScaleY)) / 2);
					}
					else if (customScale.VAlignment == BrVerticalAlignment.Bottom)
					{
						if (customScale.ScaleY < 0)
						{
							diffY = (float)dstHeight;
						}
						else
						{
							diffY = (float)(dstHeight - (scaleCalc.SetInputHeight * customScale.ScaleY));
						}
					}
					else if (customScale.VAlignment == BrVerticalAlignment.Top)
					{
						if (customScale.ScaleY < 0)
						{
							diffY = (float)-(scaleCalc.SetInputHeight * customScale.ScaleY);
						}
					}

					matrix.AppendScaling((float)customScale.ScaleX, (float)customScale.ScaleY);
					// A translation is appended only when an offset is non-zero, which leaves the
					// matrix unchanged for top-left alignment with positive scales.
					if (diffX != 0 || diffY != 0)
					{
						matrix.AppendTranslate(diffX, diffY);
					}
				}
			}
			else if (decidedParam.ScalingType == BrPrintScale.NoScalingAtPrintableAreaCenter)
			{
				// With no scaling the picture is centred in the cell; if it is larger, the offsets
				// are negative and the edges fall outside the cell, for example a 2400 input in a
				// 2000 cell gives offsetX = -200.
				float offsetX = ((float)dstWidth - (float)scaleCalc.SetInputWidth) / 2;
				float offsetY = ((float)dstHeight - (float)scaleCalc.SetInputHeight) / 2;
				matrix.AppendTranslate(offsetX, offsetY);
			}
			else if (decidedParam.ScalingType == BrPrintScale.FitToPrintableArea)
			{
				// Each axis is scaled on its own, so the aspect ratio can change: 1000x2000 into
				// 2000x3000 scales by 2 and 1.5.
				var xratio = (float)(dstWidth / scaleCalc.SetInputWidth);
				var yratio = (float)(dstHeight / scaleCalc.SetInputHeight);

				matrix.AppendScaling(xratio, yratio);
			}
			else if (decidedParam.ScalingType != BrPrintScale.CustomScaling)
			{
				// All other scaling types use one uniform factor from DrawImageSettingConverter,
				// so the aspect ratio is kept.
				matrix.AppendScaling((float)(scaleCalc.Scaling), (float)scaleCalc.Scaling);

				if (decidedParam.ScalingType == BrPrintScale.UniformFitToPrintableArea)
				{
					// Uniform fit centres the picture on both axes, so any leftover space is split
					// evenly around it.
					float offsetX = (float)((dstWidth - (scaleCalc.SetInputWidth * scaleCalc.Scaling)) / 2);
					float offsetY = (float)((dstHeight - (scaleCalc.SetInputHeight * scaleCalc.Scaling)) / 2);

					matrix.AppendTranslate(offsetX, offsetY);
				}
				else
				{
					float offsetX = 0;
					float offsetY = 0;

					// Otherwise only the axis that did not set the scale is centred, and the
					// picture stays against the top or left edge on the other axis.
					if (scaleCalc.FitToVerticalDirection)
					{
						offsetX = (float)((dstWidth - (scaleCalc.SetInputWidth * scaleCalc.Scaling)) / 2);
					}
					else
					{
						offsetY = (float)((dstHeight - (scaleCalc.SetInputHeight * scaleCalc.Scaling)) / 2);
					}

					matrix.AppendTranslate(offsetX, offsetY);
				}
			}

			if (decidedParam.Layout != BrPrintLayout.L_1in1)
			{
				// The cell offset comes from the paper size of a cell, not its drawable size, so
				// neighbouring cells are spaced apart by their scaled offsets.
				BrAffineMatrix mtNUp = CreateNUpImageTransform(
					decidedParam.Layout, layoutDirection, indexOfNin1, 
					drawingParam.NupPaperAreaSize);
				matrix.Append(mtNUp);

				var rect = new BrRectangle(0, 0, (int)dstWidth, (int)dstHeight);
				// The clip rectangle is the cell's drawable area moved to the cell, so an image
				// cannot spill into a neighbouring cell.
				clipRect = TransformRectangle(rect, mtNUp);
			}

			// Angle is 90 for landscape and gets 180 more when reverseRotation is set. The
			// rotation happens around the centre of the whole drawable area, using the same
			// bounding-box math as CreateRotateImage, so a 3508x2480 landscape area becomes a
			// 2480x3508 portrait canvas.
			if (drawingParam.Angle != 0)
			{
				float rad = (drawingParam.Angle / (float)HALF_ROTATE) * (float)Math.PI;
				var dw = (int)((decidedSize.WidthPixel * Math.Abs(Math.Cos(rad))) + (decidedSize.HeightPixel * Math.Abs(Math.Sin(rad))));
				var dh = (int)((decidedSize.WidthPixel * Math.Abs(Math.Sin(rad))) + (decidedSize.HeightPixel * Math.Abs(Math.Cos(rad))));

				var mtX = BrAffineMatrix.MakeTranslateMatrix((float)(-decidedSize.WidthPixel) * 0.5f, (float)(-decidedSize.HeightPixel) * 0.5f);
				mtX.AppendRotate(rad);
				mtX.AppendTranslate(dw * 0.5f, dh * 0.5f);

				matrix.Append(mtX);

				if (clipRect != null)
				{
					// The cell clip rectangle is rotated with the content so it still covers the
					// same cell on the rotated page.
					clipRect = TransformRectangle(clipRect, mtX);
				}
			}

			if (preview)
			{
				// Only preview adds the offsets on the canvas, because CalcCanvasSize keeps the
				// full media size for preview and cuts the offsets off for printing.
				if (withOffsetOnCanvas)
				{
					float offsetLeft;
					float offsetTop;
					int wi;
					int he;
					// DecidedParam.Orientation is always Portrait or Landscape here; for landscape
					// the drawable size was rotated onto the portrait page, so the offsets and the
					// width and height are swapped back.
					if (decidedParam.Orientation == BrPrintOrientation.Portrait)
					{
						offsetLeft = decidedParam.GetOffsetWidth();
						offsetTop = decidedParam.GetOffsetHeight();
						wi = (int)decidedSize.WidthPixel;
						he = (int)decidedSize.HeightPixel;
					}
					else
					{
						offsetLeft = decidedParam.GetOffsetHeight();
						offsetTop = decidedParam.GetOffsetWidth();
						wi = (int)decidedSize.HeightPixel;
						he = (int)decidedSize.WidthPixel;
					}

					// オフセット値分移動させる
					BrAffineMatrix offsetTransfer = BrAffineMatrix.MakeTranslateMatrix(offsetLeft, offsetTop);
					matrix.Append(offsetTransfer);

					// オフセット値に合わせて切り取り領域を決める
					BrRectangle offsetRect = new BrRectangle((int)offsetLeft, (int)offsetTop, wi, he);
					// The cell clip rectangle is moved by the same offset and then limited to the
					// offset drawable area; with no cell clip, that area becomes the clip.
					if (clipRect != null)
					{
						clipRect = TransformRectangle(clipRect, offsetTransfer);
						clipRect = ExtractOverlappedRectangle(clipRect, offsetRect);
					}
					else
					{
						clipRect = offsetRect;
					}
				}
			}
		}

		/// <summary>
		/// 指定された基準画像サイズから印刷可能な領域サイズを算出させるメソッド。
		/// </summary>
		/// <param name="param">印刷指定設定</param>
		/// <param name="withOffsetOnCanvas">ファイルにオフセット位置を作成するときはture</param>
		/// <param name="preview">preview</param>
		/// <returns>生成させるファイルの領域サイズ</returns>
		internal static BrImageSize CalcCanvasSize(BrPageImageParams param, bool withOffsetOnCanvas, bool preview)
		{
			// The canvas is media size times DPI. For print output with offsets, both offsets are
			// taken off twice, once for each side, so they are treated as pixels: 2481 pixels wide
			// with a 50-pixel offset gives 2381.
			double canvasWidth = param.MediaSize.Width * param.DPI.Width;
			double canvasHeight = param.MediaSize.Height * param.DPI.Height;

			if (withOffsetOnCanvas && !preview) // Preview always create whole offset.
			{
				double leftOffset = param.GetOffsetWidth();
				double topOffset = param.GetOffsetHeight();
				canvasWidth -= leftOffset * 2;
				canvasHeight -= topOffset * 2;
			}

			return new BrImageSize(canvasWidth, canvasHeight);
		}

		/// <summary>
		/// 参照元のサイズから指定された置き換え対象のサイズ以下に縮小させるメソッド。
		/// </summary>
		/// <param name="baseSize">参照元のサイズ</param>
		/// <param name="maxSize">置き換え対象のサイズ</param>
		/// <param name="shrinkRate">縮小係数</param>
		/// <returns>置き換え用のサイズ</returns>
		internal static BrImageSizeInt GetLessThanMaxSize(BrImageSizeInt baseSize, BrImageSizeInt maxSize, out float shrinkRate)
		{
			// The width is capped first and then the height, and the rate is the product of both
			// factors. Example: 2480x3508 into 800x800 gives 800x1131 at about 0.3226, then
			// 565x800 at about 0.7073, so shrinkRate is about 0.2282.
			int tmpWidth = baseSize.WidthPixel;
			int tmpHeight = baseSize.HeightPixel;
			int maxWidth = maxSize.WidthPixel;
			int maxHeight = maxSize.HeightPixel;
			double rate = 1.0;
			// A size already inside the cap keeps rate 1.0, so the method never enlarges.
			if (tmpWidth > maxWidth)
			{
				double nari = (double)maxWidth / tmpWidth;
				tmpHeight = (int)(tmpHeight * nari);
				tmpWidth = maxWidth;
				rate *= nari;
			}

			if (tmpHeight > maxHeight)
			{
				double nari = (double)maxHeight / tmpHeight;
				tmpWidth = (int)(tmpWidth * nari);
				tmpHeight = maxHeight;
				rate *= nari;
			}

			// The rate is narrowed to float because the matrix scaling takes floats.
			shrinkRate = (float)rate;

			return new BrImageSizeInt(tmpWidth, tmpHeight);
		}

		/// <summary>
		/// Gets the scaled rectangle.
		/// </summary>
		/// <param name="rectangle">The rectangle.</param>
		/// <param name="scalingRate">The scaling rate.</param>
		/// <returns> calclate rectangle of this method</returns>
		private static BrRectangle GetScaledRect(BrRectangle rectangle, float scalingRate)
		{
			// Every component is truncated on its own, so the scaled rectangle can lose up to one
			// pixel in position and in size.
			return new BrRectangle(
				(int)(rectangle.X * scalingRate),
				(int)(rectangle.Y * scalingRate),
				(int)(rectangle.Width * scalingRate),
				(int)(rectangle.Height * scalingRate));
		}

		/// <summary>
		/// 2つの領域が重なっている領域を算出させるメソッド。
		/// </summary>
		/// <param name="a">既存画像</param>
		/// <param name="b">指定された領域</param>
		/// <returns>重複している領域</returns>
		private static BrRectangle ExtractOverlappedRectangle(BrRectangle a, BrRectangle b)
		{
			// A null rectangle means no limit, so the other one is returned as is, and null comes
			// back only when both are null.
			if (a == null && b == null)
			{
				return null;
			}

			if (a == null)
			{
				return b;
			}

			if (b == null)
			{
				return a;
			}

			
			int ay0 = a.Y;
			int ax0 = a.X;
			int ax1 = a.X + a.Width;
			int ay1 = a.Y + a.Height;
		
			int by0 = b.Y;
			int bx0 = b.X;
			int bx1 = b.X + b.Width;
			int by1 = b.Y + b.Height;

			// The comparisons use >=, so rectangles that only touch still count as overlapping and
			// give a zero-width or zero-height result; fully separate rectangles give an empty
			// rectangle at the origin.
			if (!(ax1 >= bx0 && bx1 >= ax0 && ay1 >= by0 && by1 >= ay0))
			{
				return new BrRectangle(0, 0, 0, 0);
			}

			int top = Math.Max(ay0, by0);
			int left = Math.Max(ax0, bx0);
			int right = Math.Min(ax1, bx1);
			int bottom = Math.Min(ay1, by1);

			return new BrRectangle(left, top, right - left, bottom - top);
		}

		/// <summary>
		/// Turns a cell index into a pure translation by its column and row times the paper size of
		/// one cell.
		/// </summary>
		private static BrAffineMatrix CreateNUpImageTransform(BrPrintLayout layout, BrPrintLayoutDirection direction, int index, 
			BrImageSize nupPaperSize)
		{
			int x;
			int y;
			// ConvertIndexToArray gives back a column and row, and they are multiplied by the cell
			// size separately for each axis.
			ConvertIndexToArray(index, layout, direction, out x, out y);
			double offsetX = (x * nupPaperSize.WidthPixel);
			double offsetY = (double)(y * nupPaperSize.HeightPixel);

			return BrAffineMatrix.MakeTranslateMatrix((float)offsetX, (float)(offsetY));
		}

		/// <summary>
		/// Maps an image index to a column x and row y in the N-in-1 grid. Layouts without a case
		/// here, such as 1-in-1, always give cell 0,0.
		/// </summary>
		private static void ConvertIndexToArray(int index, BrPrintLayout layout, BrPrintLayoutDirection direction, out int x, out int y)
		{
			x = 0;
			y = 0;
			switch (layout)
			{
				case BrPrintLayout.L_1in1:
					break;

				case BrPrintLayout.L_2in1:
					// 2-in-1 is only ever one row or one column: the BottomThen directions stack
					// the two cells vertically, and every other direction places them side by
					// side.
					if (direction == BrPrintLayoutDirection.BottomThenRight || direction == BrPrintLayoutDirection.BottomThenLeft)
					{
						x = 0;
						y = (index % 2);
					}
					else
					{
						x = (index % 2);
						y = 0;
					}

					break;
				// Right or Left, then Bottom, fills rows first; Bottom, then Right or Left, fills
				// columns first; the Left variants count columns from the far side. For 4-in-1
				// LeftThenBottom, index 0 gives 1,0 and index 3 gives 0,1.
				case BrPrintLayout.L_4in1:
					switch (direction)
					{
						case BrPrintLayoutDirection.RightThenBottom:
							x = (index % 2);
							y = (index / 2);
							break;

						case BrPrintLayoutDirection.LeftThenBottom:
							x = (1 - (index % 2));
							y = (index / 2);
							break;

						case BrPrintLayoutDirection.BottomThenRight:
							x = (index / 2);
							y = (index % 2);
							break;

						case BrPrintLayoutDirection.BottomThenLeft:
							x = (1 - (index / 2));
							y = (index % 2);
							break;
						// For grids of 2x2 and larger, a direction outside the four handled ones
						// is rejected instead of falling back to cell 0,0.
						default:
							throw new ArgumentException("Unknown Direction");
					}

					break;

				// Same scheme on a 3x3 grid; for BottomThenLeft, index 4 gives column 2 - 1 = 1
				// and row 1.
				case BrPrintLayout.L_9in1:
					switch (direction)
					{
						case BrPrintLayoutDirection.RightThenBottom:
							x = (index % 3);
							y = (index / 3);
							break;

						case BrPrintLayoutDirection.LeftThenBottom:
							x = (2 - (index % 3));
							y = (index / 3);
							break;

						case BrPrintLayoutDirection.BottomThenRight:
							x = (index / 3);
							y = (index % 3);
							break;

						case BrPrintLayoutDirection.BottomThenLeft:
							x = (2 - (index / 3));
							y = (index % 3);
							break;
						default:
							throw new ArgumentException("Unknown Direction");
					}

					break;

				// Same scheme on a 4x4 grid, with 3 as the mirror value for the Left directions.
				case BrPrintLayout.L_16in1:
					switch (direction)
					{
						case BrPrintLayoutDirection.RightThenBottom:
							x = (index % 4);
							y = (index / 4);
							break;

						case BrPrintLayoutDirection.LeftThenBottom:
							x = (3 - (index % 4));
							y = (index / 4);
							break;

						case BrPrintLayoutDirection.BottomThenRight:
							x = (index / 4);
							y = (index % 4);
							break;

						case BrPrintLayoutDirection.BottomThenLeft:
							x = (3 - (index / 4));
							y = (index % 4);
							break;
						default:
							throw new ArgumentException("Unknown Direction");
					}

					break;
			}
		}

		/// <summary>
		/// 矩形の左上、右上、左下の3つの頂点を取得する。
		/// </summary>
		/// <param name="rect">対象の矩形</param>
		/// <returns>3つの頂点</returns>
		public static BrPoint[] GetThreeCornersOfRectangle(BrRectangle rect)
		{
			// Three corners are enough for TransformRectangle, because for the translations and
			// quarter-turn rotations used in this class, the fourth corner never reaches a new
			// extreme.
			var topLeft = new BrPoint(rect.X, rect.Y);
			var topRight = new BrPoint(rect.X + rect.Width, rect.Y);
			var bottomLeft = new BrPoint(rect.X, rect.Y + rect.Height);
			return new BrPoint[] { topLeft, topRight, bottomLeft };
		}

		/// <summary>
		/// 矩形を変換行列で変換し、変換後の頂点を囲む矩形を求める。
		/// </summary>
		/// <param name="baseRectangle">変換する矩形</param>
		/// <param name="matrix">変換行列</param>
		/// <returns>変換後の矩形</returns>
		public static BrRectangle TransformRectangle(BrRectangle baseRectangle, BrAffineMatrix matrix)
		{
			BrPoint[] corners = GetThreeCornersOfRectangle(baseRectangle);
			// TransformPoints rewrites the array entries in place, and the min and max below read
			// the transformed values.
			matrix.TransformPoints(corners);

			// The min and max over the transformed corners give the axis-aligned box around them;
			// for a 180-degree turn this reverses which corner is top-left.
			int left = Math.Min(corners[0].X, Math.Min(corners[1].X, corners[2].X));
			int top = Math.Min(corners[0].Y, Math.Min(corners[1].Y, corners[2].Y));
			int right = Math.Max(corners[0].X, Math.Max(corners[1].X, corners[2].X));
			int bottom = Math.Max(corners[0].Y, Math.Max(corners[1].Y, corners[2].Y));

			return new BrRectangle(left, top, right - left, bottom - top);
		}

		#region BrDrawingParam
		/// <summary>
		/// 印刷画像パラメータをBrPageImageParamのサブセットとして定義するクラス
		/// </summary>
		public class BrDrawingParam
		{
			/// <summary>
			/// drawing size of whole canvas
			/// </summary>
			public BrImageSize DrawableAreaSize;

			/// <summary>
			/// 設定情報
			/// </summary>
			public BrPageImageParams DecidedParam;

			/// <summary>
			/// 角度
			/// </summary>
			public int Angle;

			/// <summary>
			/// 角度情報。オートではなく、紙に対して垂直な向き
			/// </summary>
			public int AngleOfPaperTop;

			/// <summary>
			/// 自動回転するか
			/// </summary>
			public bool AutoRotate;

			/// <summary>
			/// it's for N-in-1, size of one of N-in-1 area.
			/// </summary>
			public BrImageSize NupPaperAreaSize;

			/// <summary>
			/// it's for N-in-1, drawing size of one of N-in-1 area.
			/// </summary>
			public BrImageSize NupDrawableAreaSize;

			/// <summary>
			/// The constructor is private, so instances only come from Create, which fills every
			/// field.
			/// </summary>
			private BrDrawingParam()
			{
			}

			/// <summary>
			/// 生成時の情報を生成するメソッド
			/// </summary>
			/// <param name="param">設定情報</param>
			/// <param name="srcSize">生成元となる情報</param>
			/// <param name="reverseRotation">result.Angle include 180 degree if true</param>
			/// <param name="refFirstPageOrientation">if result is AutoRotation and refFirstPageOrientation is AutoRotation, result.AngleOfPaperTop's value is 90 or 270, and set Portrait or landscape to Out.</param>
			/// <returns>result.AngleOfPaperTop is real top of set orientation.</returns>
			public static BrDrawingParam Create(BrPageImageParams param, BrImageSize srcSize, bool reverseRotation, ref BrPrintOrientation refFirstPageOrientation)
			{
				// Item1 is the drawable size in the chosen orientation, Item2 is Portrait or
				// Landscape, and Item3 says whether automatic rotation was used.
				var drawableAndOri = CalculateDrawableAreaSizeAndOrientation(param, srcSize, ref refFirstPageOrientation);
				var drawable = drawableAndOri.Item1;
				var orientation = drawableAndOri.Item2;
				var autoRotationApplied = drawableAndOri.Item3;

				// For 2-in-1 the direction is remapped to match the swapped orientation, so
				// ConvertIndexToArray arranges the two cells along the long side of the drawable
				// area.
				var direction = ConvertLayoutDirectionIf2in1(orientation, param.Layout, param.LayoutDirection);
				// Later steps work on a copy of the settings with the decided orientation and
				// direction, and the caller's param is left unchanged.
				var tmpParam = new BrPageImageParams(param) { Orientation = orientation, LayoutDirection = direction };

				int angle = 0;
				int angleOfPaperTop = 0;
				// Landscape rotates the content 90 degrees onto the page. AngleOfPaperTop records
				// only that rotation, while Angle also includes the extra 180 from
				// reverseRotation.
				if (orientation == BrPrintOrientation.Landscape)
				{
					angle = BrPageImageCreator.RIGHT_ANGLE_ROTATE;
					angleOfPaperTop = BrPageImageCreator.RIGHT_ANGLE_ROTATE;
				}

				if (reverseRotation)
				{
					angle = angle + BrPageImageCreator.HALF_ROTATE;
				}

				BrPageImageCreator.BrImageSize nupPaperAreaSize, nupDrawableAreaSize;
				// The cell sizes are based on the settings copy, so 2-in-1 splits along the axis
				// chosen by the swapped orientation.
				CalculatePrintLayoutDrawableAreaSize(drawable, tmpParam, out nupPaperAreaSize, out nupDrawableAreaSize);

				var ret = new BrDrawingParam()
				{
					DrawableAreaSize = drawable,
					DecidedParam = tmpParam,
					Angle = angle,
					AngleOfPaperTop = angleOfPaperTop,
					NupPaperAreaSize = nupPaperAreaSize,
					NupDrawableAreaSize = nupDrawableAreaSize,
					AutoRotate = autoRotationApplied,
				};

				return ret;
			}

			/// <param name="param">設定情報</param>
			/// <param name="firstImageSize">生成するファイルサイズ</param>
			/// <param name="refFirstPageOrientation">生成するファイルの方向</param>
			/// <returns>生成用の情報</returns>
			private static Tuple<BrImageSize, BrPrintOrientation, bool> CalculateDrawableAreaSizeAndOrientation(
				BrPageImageParams param, BrImageSize firstImageSize, ref BrPrintOrientation refFirstPageOrientation)
			{
				var autoRotationApplied = false;
				// Width and height are in pixels, as media size times DPI.
				var orientation = param.Orientation;
				var width = param.MediaSize.Width * param.DPI.Width;
				var height = param.MediaSize.Height * param.DPI.Height;
				double sOffset = param.GetOffsetWidth();
				double tOffset = param.GetOffsetHeight();

				// For 2-in-1 the offsets are taken in swapped order, because the width and height
				// are swapped again at the end of this method.
				if (param.Layout == BrPrintLayout.L_2in1)
				{
					sOffset = param.GetOffsetHeight();
					tOffset = param.GetOffsetWidth();
				}

				double tWidth;
				double tHeight;

				BrPrintOrientation orientationOut;
				switch (orientation)
				{
					case BrPrintOrientation.Portrait:
						tWidth = width - (2 * sOffset);
						tHeight = height - (2 * tOffset);
						orientationOut = BrPrintOrientation.Portrait;
						break;

					case BrPrintOrientation.Landscape:
						tWidth = height - (2 * sOffset);
						tHeight = width - (2 * tOffset);
						orientationOut = BrPrintOrientation.Landscape;
						break;

					// Auto-rotation compares the uniform fit factor in both orientations. A
					// 3000x2000 image on 2480x3508 with no offsets fits at 0.827 in portrait and
					// 1.169 in landscape, so landscape is chosen; on a tie landscape also wins.
					case BrPrintOrientation.AutoRotation:
						double tempPortTWidth = width - (2 * sOffset);
						double tempPortOffsetR1 = tempPortTWidth / firstImageSize.WidthPixel;
						double tempPortTHeight = height - (2 * tOffset);
						double tempPortOffsetR2 = tempPortTHeight / firstImageSize.HeightPixel;
						double orgPortRatio = Math.Min(tempPortOffsetR1, tempPortOffsetR2);

						double tempLandTWidth = height - (2 * sOffset);
						double tempLandOffsetR1 = tempLandTWidth / firstImageSize.WidthPixel;
						double tempLandTHeight = width - (2 * tOffset);
						double tempLandOffsetR2 = tempLandTHeight / firstImageSize.HeightPixel;
						double orgLandRatio = Math.Min(tempLandOffsetR1, tempLandOffsetR2);

						autoRotationApplied = true;
						// Only the first page decides; later pages reuse the orientation stored in
						// refFirstPageOrientation.
						if (refFirstPageOrientation == BrPrintOrientation.AutoRotation)
						{
							if (orgPortRatio > orgLandRatio)
							{
								orientationOut = BrPrintOrientation.Portrait;
							}
							else
							{
								orientationOut = BrPrintOrientation.Landscape;
							}
						}
						else
						{
							// 2-in-1 gets back the swapped orientation, so it is swapped back here.
							orientationOut = param.Layout == BrPrintLayout.L_2in1 ? SwitchPortraitAndLandscape(refFirstPageOrientation) : refFirstPageOrientation;
						}

						if (orientationOut == BrPrintOrientation.Portrait)
						{
							tWidth = tempPortTWidth;
							tHeight = tempPortTHeight;
						}
						else
						{
							tWidth = tempLandTWidth;
							tHeight = tempLandTHeight;
						}

						break;

					default:
						throw new ArgumentException("Not Supported Orientation: " + orientation.ToString());
				}

				if (param.Layout == BrPrintLayout.L_2in1)
				{
					// 2-in-1 turns the page: on portrait paper each half is a landscape area, so
					// the orientation flips and width and height swap. The cells are then split
					// along the long side and rotated back onto the paper.
					orientationOut = SwitchPortraitAndLandscape(orientationOut);

					double tmpTWidth = tWidth;
					tWidth = tHeight;
					tHeight = tmpTWidth;
				}

				// The stored value is the orientation after the 2-in-1 swap, which is why the
				// branch for later pages swaps it back for 2-in-1.
				if (refFirstPageOrientation == BrPrintOrientation.AutoRotation)
				{
					refFirstPageOrientation = orientationOut;
				}

				return new Tuple<BrImageSize, BrPrintOrientation, bool>(new BrImageSize(tWidth, tHeight), orientationOut, autoRotationApplied);
			}

			/// <summary>
			/// 指定した配置方向から使用する配置方向を定義するメソッド。
			/// </summary>
			/// <param name="orientation">画像のの配置</param>
			/// <param name="layout">印刷レイアウト</param>
			/// <param name="layoutDirection">使用する配置向き</param>
			/// <returns>指定した配置方向</returns>
			private static BrPrintLayoutDirection ConvertLayoutDirectionIf2in1(BrPrintOrientation orientation, 
				BrPrintLayout layout, BrPrintLayoutDirection layoutDirection)
			{
				// Only 2-in-1 remaps directions; all other layouts keep the direction they were
				// given.
				if (layout != BrPrintLayout.L_2in1)
				{
					return layoutDirection;
				}

				BrPrintLayoutDirection result = layoutDirection;
				// Here orientation is the one after the 2-in-1 swap. Portrait turns side-by-side
				// directions into stacked ones, and landscape turns stacked into side by side, so
				// the two cells always run along the long side.
				if (orientation == BrPrintOrientation.Portrait)
				{
					if (result == BrPrintLayoutDirection.LeftThenBottom)
					{
						result = BrPrintLayoutDirection.BottomThenLeft;
					}
					else if (result == BrPrintLayoutDirection.RightThenBottom)
					{
						result = BrPrintLayoutDirection.BottomThenRight;
					}
				}
				else
				{
					if (result == BrPrintLayoutDirection.BottomThenLeft)
					{
						result = BrPrintLayoutDirection.LeftThenBottom;
					}
					else if (result == BrPrintLayoutDirection.BottomThenRight)
					{
						result = BrPrintLayoutDirection.RightThenBottom;
					}
				}

				return result;
			}

			/// <summary>
			/// 縦横の向きを入れ替えるメソッド
			/// </summary>
			/// <param name="orientation">入れ替えたい向き</param>
			/// <returns>入れ替え後の向き</returns>
			private static BrPrintOrientation SwitchPortraitAndLandscape(BrPrintOrientation orientation)
			{
				// AutoRotation has no opposite, so only the two fixed orientations are accepted.
				if (orientation == BrPrintOrientation.AutoRotation)
				{
					throw new ArgumentException("invalid arg orientation: " + orientation.ToString());
				}

				return orientation == BrPrintOrientation.Portrait ? BrPrintOrientation.Landscape : BrPrintOrientation.Portrait;
			}

			/// <summary>
			/// Splits the drawable area into an nInA by nInB grid and works out, for each cell, its
			/// paper size (its placement pitch) and its drawable size. For 2-in-1 the two cells go
			/// across the width when the decided orientation is not portrait.
			/// </summary>
			private static void CalculatePrintLayoutDrawableAreaSize(
				BrImageSize orgDrawableAreaSize, BrPageImageParams param, 
				out BrImageSize nupPaperAreaSize, out BrImageSize nupDrawableAreaSize)
			{
				var nInA = default(int);
				var nInB = default(int);
				switch (param.Layout)
				{
					case BrPrintLayout.L_2in1:
						if (param.Orientation == BrPrintOrientation.Portrait)
						{
							nInA = 1;
							nInB = 2;
						}
						else
						{
							nInA = 2;
							nInB = 1;
						}

						break;

					case BrPrintLayout.L_4in1:
						nInA = 2;
						nInB = 2;
						break;

					case BrPrintLayout.L_9in1:
						nInA = 3;
						nInB = 3;
						break;

					case BrPrintLayout.L_16in1:
						nInA = 4;
						nInB = 4;
						break;

					default:
						nInA = 1;
						nInB = 1;
						break;
				}

				var szSrc = orgDrawableAreaSize.WidthPixel;
				var szDst = orgDrawableAreaSize.HeightPixel;

				// The offsets are rescaled into the drawable area's own pixels, in proportion to
				// the offset's share of the media length left after both offsets are removed.
				var sOffsetLength = (szSrc * param.Offset.X) / (param.MediaSize.Width - (2f * param.Offset.X));
				var tOffsetLength = (orgDrawableAreaSize.HeightPixel * param.Offset.Y) / (param.MediaSize.Height - (2f * param.Offset.Y));

				// Each cell is a scaled-down copy of a full page with its offsets. The scale is
				// chosen so that n cell drawables plus two scaled offsets at every inner boundary
				// fill exactly the original length.
				var setOutSrcLen = PageToNUpPaperAreaLength(nInA, szSrc, sOffsetLength);
				var setOutDstLen = PageToNUpPaperAreaLength(nInB, szDst, tOffsetLength);
				nupPaperAreaSize = new BrImageSize(setOutSrcLen, setOutDstLen);

				var setOutSrcInsLen = PageToNUpDrawableAreaLength(nInA, szSrc, sOffsetLength);
				var setOutDstInsLen = PageToNUpDrawableAreaLength(nInB, szDst, tOffsetLength);
				nupDrawableAreaSize = new BrImageSize(setOutSrcInsLen, setOutDstInsLen);
			}

			/// <summary>
			/// Pageの、すなわちキャンバス上の画像サイズ（オフセット位置を差引いた）から個々の領域の描画可能サイズへと変換させるメソッド。
			/// </summary>
			/// <param name="numberOfNupArea">画像数</param>
			/// <param name="imageLength">画像サイズ</param>
			/// <param name="offsetLength">オフセット値</param>
			/// <returns>個々の領域の描画可能サイズ</returns>
			private static double PageToNUpDrawableAreaLength(int numberOfNupArea, double imageLength, double offsetLength)
			{
				// With n = 1 this returns imageLength unchanged. With n = 2, length 1000 and
				// offset 50, it gives 1000000 / 2100 = 476.19, and two cells with a 47.62 gap
				// between them fill exactly 1000.
				return (imageLength * imageLength) / ((numberOfNupArea * imageLength) + (2 * (numberOfNupArea - 1) * offsetLength));
			}

			/// <summary>
			/// Pageの、すなわちキャンバス上の画像サイズ（オフセット位置を差引いた）から個々の領域の用紙サイズへと変換させるメソッド。
			/// </summary>
			/// <param name="numberOfNupArea">画像数</param>
			/// <param name="imageLength">画像サイズ</param>
			/// <param name="offsetLength">オフセット値</param>
			/// <returns>個々の領域の用紙サイズ</returns>
			private static double PageToNUpPaperAreaLength(int numberOfNupArea, double imageLength, double offsetLength)
			{
				// This is the drawable length plus two offsets at the same scale: with n = 2,
				// length 1000 and offset 50, it gives 1000 * 1100 / 2100 = 523.81, so the second
				// cell starts at 523.81 and its drawable part ends at 1000.
				return (imageLength * (imageLength + (2.0 * offsetLength))) / ((numberOfNupArea * imageLength) + (2 * (numberOfNupArea - 1) * offsetLength));
			}
		}
		#endregion

		#region BrImageSize
		/// <summary>
		/// 画像サイズを定義するクラス
		/// </summary>
		public class BrImageSize
		{
			/// <summary>
			/// 画像の横幅
			/// </summary>
			public double WidthPixel;

			/// <summary>
			/// 画像の縦幅
			/// </summary>
			public double HeightPixel;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="widthPixel">画像の横幅</param>
			/// <param name="heightPixel">画像の縦幅</param>
			public BrImageSize(double widthPixel, double heightPixel)
			{
				// The sizes are stored as doubles with no rounding or range check; zero or
				// negative values pass through as given.
				WidthPixel = widthPixel;
				HeightPixel = heightPixel;
			}
		}
		#endregion

		/// <summary>
		/// 画像サイズを整数で保持する
		/// </summary>
		public class BrImageSizeInt
		{
			/// <summary>
			/// 横幅のピクセルサイズ
			/// </summary>
			public int WidthPixel;

			/// <summary>
			/// 縦幅のピクセルサイズ
			/// </summary>
			public int HeightPixel;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="widthPixel">横幅のピクセルを設定する</param>
			/// <param name="heightPixel">縦幅のピクセルを設定する</param>
			public BrImageSizeInt(int widthPixel, int heightPixel)
			{
				// The integer form is used for canvas creation and the preview cap, where whole
				// pixels are needed.
				WidthPixel = widthPixel;
				HeightPixel = heightPixel;
			}
		}
	}
}
