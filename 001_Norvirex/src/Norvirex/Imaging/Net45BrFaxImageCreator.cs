/*
 * Turns a 24bpp image into a 1bpp black-and-white fax image and draws a fax header strip, with
 * both results wrapped by Current.ImageFactory. Binarizing copies the locked source raster into a
 * managed array. It sets a bit for each dark pixel in a zeroed buffer, then copies that buffer
 * into the locked 1bpp bitmap. The header method draws three strings on a vertically scaled canvas
 * and also returns the text height after scaling.
 */
using System;
using System.Drawing;
using Norvirex.Environment;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Norvirex.Imaging
{
	/**
	 * A fax image creator using System.Drawing as a low layer library.
	 */
	class Net45BrFaxImageCreator : AbstractBrFaxImageCreator
	{
		#region implemented abstract members of AbstractBrFaxImageCreator

		/**
		 * LockBits is used for fast lighttone conversion.
		 * Conversion which calls GetPixel method for each pixel is slow and not avaiable for some cases to mass data.
		 */
		protected override IBrImage CreateSimpleBinarizedFaxImage(IBrImage faxBaseImage, int bwThreshold)
		{
			Bitmap sourceImage = faxBaseImage.GetNativeImageObject() as Bitmap;
			BitmapData srcImageData = null;
			try {
				// 24bppRgbに対するロック。ビット列を直接読み込むために作業領域を確保し一気にロックしてバイト配列へコピーする
				srcImageData = sourceImage.LockBits(new Rectangle(0, 0, sourceImage.Width, sourceImage.Height), 
					ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				int stride = srcImageData.Stride;
				// Stride counts the padding that rounds each row up to four bytes, so a 10-pixel
				// row takes 32 bytes rather than 30.
				int bytes = Math.Abs(stride) * srcImageData.Height;
				byte[] temp = new byte[bytes];
				// copy all rasters
				Marshal.Copy(srcImageData.Scan0, temp, 0, bytes);

				// Palette index 0 is white and index 1 is black, so the zero-filled buffer starts
				// as a white page and only dark pixels need their bit set.
				Bitmap binStateImage = new Bitmap(sourceImage.Width, sourceImage.Height, PixelFormat.Format1bppIndexed);
				var binStatepixelFormat = binStateImage.Palette;
				binStatepixelFormat.Entries[0] = Color.White;
				binStatepixelFormat.Entries[1] = Color.Black;
				binStateImage.Palette = binStatepixelFormat;

				BitmapData binStateImageData = null;
				try {
					// 1bppIndexedのロック．読み込み時の.NETの標準メソッドを使用できないのでここで直接ビットを編集する
					binStateImageData = binStateImage.LockBits(new Rectangle(0, 0, binStateImage.Width, binStateImage.Height), 
						ImageLockMode.WriteOnly, binStateImage.PixelFormat);
					int w = binStateImageData.Width;
					int h = binStateImageData.Height;
					// Despite its name, this is the 1bpp bitmap's stride and is used to index rows
					// of dst.
					int srcStride = binStateImageData.Stride;
					var dst = new byte[binStateImageData.Stride * binStateImageData.Height];


					// The sum of max and min channels is twice the lightness, so the threshold is
					// doubled; with 128, a pixel with max 200 and min 40 sums to 240 < 256 and
					// becomes black.
					int threshold = bwThreshold * 2;

					//明度を計算し白黒の境界で0/1の二値化
					for(int y = 0; y < h; y++) {
						for(int x = 0; x < w; x++) {
							// エンディアンの関係でBGRの順番になるので留意する
							int i = (3 * x) + (stride * y);
							var b = temp[i];
							var g = temp[i + 1];
							var r = temp[i + 2];

							// 明度を調べて足している
							var bg = (b > g) ? b : g;
							bg = (bg > r) ? bg : r;
							var tg = (b < g) ? b : g;
							tg = (tg < r) ? tg : r;

							// 1 allocated as black
							int valRgb = ((bg + tg) < threshold) ? 1 : 0;
							if(valRgb == 1) {
								// Pixels are packed eight per byte, most significant bit first: x
								// = 10 goes to byte 1 with mask 0x80 >> 2 = 0x20.
								int dsti = (x >> 3) + (srcStride * y);
								dst[dsti] = (byte)(dst[dsti] | (0x80 >> (x & 0x7)));
							}
						}
					}
					// 全ピクセルコピー
					IntPtr srcAddress = binStateImageData.Scan0;
					Marshal.Copy(dst, 0, srcAddress, dst.Length);
				}
				finally {
					if(binStateImageData != null) {
						binStateImage.UnlockBits(binStateImageData);
					}
				}
				// The 1bpp bits are unlocked before wrapping, while the source stays locked until
				// the outer finally.
				return Current.ImageFactory.CreateImageObject(binStateImage);
			}
			finally {
				if(srcImageData != null) {
					sourceImage.UnlockBits(srcImageData);
				}
			}
		}


		/**
		 * The size is about 30 * fontScaleY (pixel).
		 * DateTime is placed at the left upper of the width, senderName is placed at the center of the width, and page is placed at the right.
		 */
		protected override System.Tuple<IBrImage,float> CreateCustomHeader(int width, BrFaxImageHeaderInfo headerInfo, float fontScaleY)
		{
			// For example, fontScaleY 1.5 gives a 45-pixel strip.
			int headerHeight = (int)(30 * fontScaleY);

			var bmp = new Bitmap(width, headerHeight);

			using(Graphics g = Graphics.FromImage(bmp)) {
				g.Clear(Color.White);
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

				// Scales the height for the original font.
				if(fontScaleY != 1) {
					//垂直方向のみ拡大する倍余行列を作成する
					System.Drawing.Drawing2D.Matrix matrix =
						new System.Drawing.Drawing2D.Matrix(1f, 0f, 0f, fontScaleY, 0, 0);

					//倍余行列を適用する
					g.MultiplyTransform(matrix);
				}

				// Headerを描画
				var font = CreateFaxTextFont();
				float offsetX = 0, x, y = 0;
				// プログラムによる直打ちのほうが見やすいのでここでは既存の標準メソッドは使用しない
				var dateKeyString = CreateDateAndIdString(headerInfo);
				var dateKeySize = g.MeasureString(dateKeyString, font);
				x = offsetX;
				g.DrawString(dateKeyString, font, Brushes.Black, new PointF(x, y));

				var senderNameSize = g.MeasureString(headerInfo.SenderName, font);
				// Centers the sender name; x goes negative when the name is wider than the strip.
				x =  (width - senderNameSize.Width) / 2;
				g.DrawString(headerInfo.SenderName, font, Brushes.Black, new PointF(x, y));

				var pageSize = g.MeasureString(headerInfo.Page, font);
				x = width - (pageSize.Width + offsetX);
				g.DrawString(headerInfo.Page, font, Brushes.Black, new PointF(x, y));

				var customHeader = Current.ImageFactory.CreateImageObject(bmp);
				// MeasureString returns unscaled units, so the height is multiplied to match the
				// vertical transform.
				var scaledHeaderHeight = dateKeySize.Height * fontScaleY;
				return new System.Tuple<IBrImage, float> (customHeader, scaledHeaderHeight);
			
			}

		}

		private string CreateDateAndIdString(BrFaxImageHeaderInfo headerInfo)
		{
			return " " + headerInfo.Date + "        " + headerInfo.SenderAddress;
		}

		private Font CreateFaxTextFont()
		{
			float fontSize = 18;
			return new Font(FontFamily.GenericSansSerif, fontSize);
		}
		#endregion

	}
}
