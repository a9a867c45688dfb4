/*
 * Turns image data into System.Drawing bitmaps wrapped in Net45BrImage: raw BrPixels buffers, JPEG
 * streams, files, existing Bitmap objects, or a blank white canvas. Raw pixels follow one pattern:
 * create a Bitmap, lock its bits, fill a managed buffer of Height*Stride bytes row by row, copy it
 * to Scan0 with Marshal.Copy, and unlock in finally. The four 32-bit orders become 32bpp ARGB; the
 * other formats become 24bpp RGB. CreateImageObject8bitGray keeps 8-bit gray as an indexed bitmap
 * with a gray palette and hands other formats to CreateImageObject.
 */
using System;
using System.Runtime.InteropServices;
using Norvirex.IO;

namespace Norvirex.Imaging
{
    /// <summary>
    /// Net 4.5用イメージ生成ファクトリクラス
    /// </summary>
    internal class Net45BrImageFactory : IBrImageFactory
    {
        /// <summary>
        /// Pixelオブジェクトから画像オブジェクトを生成
        /// </summary>
        /// <param name="pixels">Pixelsオブジェクト</param>
        /// <returns>画像オブジェクト</returns>
        public IBrImage CreateImageObject(BrPixels pixels)
        {
            System.Drawing.Imaging.PixelFormat format;
            System.Drawing.Bitmap           bitmap = null;
            System.Drawing.Imaging.BitmapData           bitmapData = null;
            int             pixelStart;
            int             row;
            int             col;
            byte[]          newPixels = null;
            // qi gives the byte offset of each channel inside one source pixel for the source
            // color order; the destination offsets come from GetNativeColorIndexes, so the cases
            // below reorder channels rather than copying bytes straight across.
            BrPixels.BrQuantumIndex     qi = BrPixels.QuantumIndex(pixels.ColorFormat);
            int             qiA = qi.A;
            int             qiR = qi.R;
            int             qiG = qi.G;
            int             qiB = qi.B;

            try
            {
                switch (pixels.ColorFormat)
                {
                    case BrPixels.BrColorFormat.ARGB8888:
                    case BrPixels.BrColorFormat.BGRA8888:
                    case BrPixels.BrColorFormat.RGBA8888:
                    case BrPixels.BrColorFormat.ABGR8888:
                        format = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
                        bitmap = new System.Drawing.Bitmap(pixels.Width, pixels.Height, format);
                        bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, format);
                        // The buffer follows the locked bitmap's Stride, which can exceed Width
                        // times bytes per pixel, so destination rows are addressed by Stride and
                        // source rows by BytesPerRow independently.
                        newPixels = new byte[bitmapData.Height * bitmapData.Stride];
                        // 色順のインデックス取得
                        int     a, r, g, b;
                        Net45BrImage.GetNativeColorIndexes(format, out a, out r, out g, out b);

                        for (row = 0; row < pixels.Height; row++)
                        {
                            pixelStart = row * pixels.BytesPerRow;
                            int     newRowPos = row * bitmapData.Stride;
                            for (col = 0; col < pixels.Width; col++)
                            {
                                // Both sides use 4 bytes per pixel; only the channel order
                                // differs.
                                int     pixelsPos = pixelStart + col * 4;
                                int     newPixelsPos = newRowPos + col * 4;
                                newPixels[newPixelsPos + a] = pixels.PixelsData[pixelsPos + qiA];
                                newPixels[newPixelsPos + r] = pixels.PixelsData[pixelsPos + qiR];
                                newPixels[newPixelsPos + g] = pixels.PixelsData[pixelsPos + qiG];
                                newPixels[newPixelsPos + b] = pixels.PixelsData[pixelsPos + qiB];
                            }
                        }
                        break;

                    case BrPixels.BrColorFormat.RGB888:
                    case BrPixels.BrColorFormat.BGR888:
                        format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                        bitmap = new System.Drawing.Bitmap(pixels.Width, pixels.Height, format);
                        bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, format);
                        // A 24bpp Stride is padded to a multiple of 4; for example, width 5 gives
                        // 15 bytes of pixels in a 16-byte row, and the padding bytes stay zero.
                        newPixels = new byte[bitmapData.Height * bitmapData.Stride];
                        // 色順のインデックス取得
                        int     dummy;
                        // A 3-byte format has no alpha slot, so the alpha index goes into dummy.
                        Net45BrImage.GetNativeColorIndexes(format, out dummy, out r, out g, out b);

                        for (row = 0; row < pixels.Height; row++)
                        {
                            pixelStart = row * pixels.BytesPerRow;
                            int     newRowPos = row * bitmapData.Stride;
                            for (col = 0; col < pixels.Width; col++)
                            {
                                int     pixelsPos = pixelStart + col * 3;
                                int     newPixelsPos = newRowPos + col * 3;
                                newPixels[newPixelsPos + r] = pixels.PixelsData[pixelsPos + qiR];
                                newPixels[newPixelsPos + g] = pixels.PixelsData[pixelsPos + qiG];
                                newPixels[newPixelsPos + b] = pixels.PixelsData[pixelsPos + qiB];
                            }
                        }
                        break;

                    case BrPixels.BrColorFormat.Gray8:
                        format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                        bitmap = new System.Drawing.Bitmap(pixels.Width, pixels.Height, format);
                        bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, format);
                        newPixels = new byte[bitmapData.Height * bitmapData.Stride];

                        for (row = 0; row < pixels.Height; row++)
                        {
                            pixelStart = row * pixels.BytesPerRow;
                            int     newRowPos = row * bitmapData.Stride;
                            for (col = 0; col < pixels.Width; col++)
                            {
                                // One gray byte per source pixel is written to all three channels,
                                // so channel order does not matter here.
                                int     pixelsPos = pixelStart + col;
                                int     newPixelsPos = newRowPos + col * 3;
                                byte    b1 = pixels.PixelsData[pixelsPos];
                                newPixels[newPixelsPos + 0] = b1;
                                newPixels[newPixelsPos + 1] = b1;
                                newPixels[newPixelsPos + 2] = b1;
                            }
                        }
                        break;

                    case BrPixels.BrColorFormat.BW1:
                    case BrPixels.BrColorFormat.WB1:
                    {
                        // len holds the bit value that means black: 1 for BW1 and 0 for WB1; the
                        // other value becomes white.
                        int len = pixels.ColorFormat == BrPixels.BrColorFormat.BW1 ? 1 : 0;

                        format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                        bitmap = new System.Drawing.Bitmap(pixels.Width, pixels.Height, format);
                        bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, format);
                        int stride = pixels.BytesPerRow;
                        int pixelCount = pixels.PixelsData.Length / stride;
                        int bitmapWidth = pixels.Width;
                        int bitmapHeight = pixels.Height;
                        newPixels = new byte[bitmapData.Height * bitmapData.Stride];

                        for ( int row1 = 0; row1 < bitmapHeight; row1++ )
                        {
                            int col1 = 0;

                            // Walks every byte of the source row, padding bytes included, and
                            // expands it most significant bit first. col1 keeps counting past the
                            // last pixel, but bits beyond bitmapWidth are skipped. Example: in BW1
                            // the byte 0xA0 gives black, white, black, then five whites.
                            for ( int col1Start = 0; col1Start < stride; col1Start++ )
                            {
                                int pixelOffset = row1 * stride + col1Start;
                                int v0 = pixels.PixelsData[pixelOffset];

                                for ( int bitPos = 0; bitPos < 8; bitPos++ )
                                {
                                    int bit = (v0 >> (8 - bitPos - 1)) & 0x01;
                                    if ( col1 < bitmapWidth )
                                    {
                                        int pos = row1 * bitmapData.Stride + 3 * col1;
                                        if ( bit ==  len )
                                        {       // 黒 RGB=0,0,0
                                            newPixels[pos    ] = 0;
                                            newPixels[pos + 1] = 0;
                                            newPixels[pos + 2] = 0;
                                        }
                                        else
                                        {       // 白 RGB=255,255,255
                                            newPixels[pos    ] = 255;
                                            newPixels[pos + 1] = 255;
                                            newPixels[pos + 2] = 255;
                                        }
                                    }
                                    col1++;
                                }
                            }
                        }
                        break;
                    }

                    case BrPixels.BrColorFormat.R8_G8_B8:
                    {
                        format = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                        bitmap = new System.Drawing.Bitmap(pixels.Width, pixels.Height, format);
                        bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, format);
                        newPixels = new byte[bitmapData.Height * bitmapData.Stride];
                        // 色順のインデックス取得
                        Net45BrImage.GetNativeColorIndexes(format, out dummy, out r, out g, out b);
                        // The source is planar: all red bytes, then all green, then all blue, each
                        // plane a third of PixelsData. Pixel i goes to row i / Width and column i
                        // % Width, so the planes are read as having no row padding; with width 4,
                        // i = 5 lands at row 1, column 1.
                        int pixelCount3 = pixels.PixelsData.Length / 3;
                        int pixelCount6 = pixelCount3 * 2;

                        for ( int i = 0; i < pixelCount3; i++ )
                        {
                            int     newPixelsPos = (i / pixels.Width) * bitmapData.Stride + (i % pixels.Width) * 3;
                            newPixels[newPixelsPos + r] = pixels.PixelsData[i];
                            newPixels[newPixelsPos + g] = pixels.PixelsData[i + pixelCount3];
                            newPixels[newPixelsPos + b] = pixels.PixelsData[i + pixelCount6];
                        }
                        break;
                    }

                    default:
                        // Any other color format is rejected before a bitmap is created.
                        throw new System.IO.IOException("Not supported color order");
                }

                // The whole buffer, stride padding included, is copied into the locked bits in one
                // call; this has to happen before UnlockBits in the finally block.
                Marshal.Copy(newPixels, 0, bitmapData.Scan0, newPixels.Length);

                return new Net45BrImage(bitmap);
            }
            finally
            {
                // Runs after the return value is built and also when a case throws. If the
                // exception comes before LockBits, bitmapData is still null and no unlock is
                // attempted.
                if ( bitmapData != null )
                {
                    bitmap.UnlockBits(bitmapData);
                }
            }
        }

        /// <summary>
        /// JPEGオブジェクトから画像オブジェクトを生成
        /// </summary>
        /// <param name="jpegStream">JPEGオブジェクト</param>
        /// <param name="width">画像の幅</param>
        /// <param name="height">画像の高さ</param>
        /// <returns>画像オブジェクト</returns>
        public IBrImage CreateImageObject(System.IO.Stream jpegStream, int width, int height)
        {
            // new Bitmap(img) draws the decoded image into a separate bitmap, so the returned
            // image stays usable after the using block disposes img.
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(jpegStream))
            {
                return new Net45BrImage(new System.Drawing.Bitmap(img));
            }
        }

        /// <summary>
        /// 画像オブジェクトを生成
        /// </summary>
        /// <param name="image">画像の情報</param>
        /// <returns>画像オブジェクト</returns>
        public IBrImage CreateImageObject(IBrFileInfo image)
        {
            // Loads straight from the absolute path; a missing or unreadable file makes the Bitmap
            // constructor throw.
            return new Net45BrImage(new System.Drawing.Bitmap(image.GetAbsolutePath()));
        }

        /// <summary>
        /// 真白の画像オブジェクトを生成
        /// </summary>
        /// <param name="width">画像の幅</param>
        /// <param name="height">画像の高さ</param>
        /// <returns>画像オブジェクト</returns>
        public IBrImage CreateWhiteImageObject(int width, int height)
        {
            // Any failure while creating or clearing the bitmap is rethrown as
            // OutOfMemoryException, with the original kept as the inner exception.
            try
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                // The Graphics object is needed only to paint the canvas white and is disposed
                // before the bitmap is wrapped.
                using (System.Drawing.Graphics bmpGraph = System.Drawing.Graphics.FromImage(bmp))
                {
                    bmpGraph.Clear(System.Drawing.Color.White);
                }
                return new Net45BrImage(bmp);
            }
            catch ( Exception e )
            {
                throw new OutOfMemoryException("Create bitmap is failed.", e);
            }
        }

        /// <summary>
        /// .Net用のBitmapオブジェクトから画像オブジェクトを生成
        /// </summary>
        /// <param name="nativeObject">.Net用Bitmapオブジェクト</param>
        /// <returns>画像オブジェクト</returns>
        public IBrImage CreateImageObject(object nativeObject)
        {
            // Only a System.Drawing.Bitmap is accepted; null and other types throw different
            // argument exceptions.
            if ( nativeObject == null )
            {
                throw new ArgumentNullException("Argument must not be null.");
            }
            if (!(nativeObject is System.Drawing.Bitmap))
            {
                throw new ArgumentException("Argument's type must be System.Drawing.Bitmap.");
            }
            return new Net45BrImage(nativeObject as System.Drawing.Bitmap);
        }

        /// <summary>
        /// ビットマップを 8ビットグレースケールに変換する。
        /// </summary>
        /// <param name="brImage">変換元イメージ</param>
        /// <returns>8ビットグレースケールのイメージオブジェクト</returns>
        public IBrImage Convert8bitGray(IBrImage brImage)
        {
            // 画像オブジェクトを生成
            return this.CreateImageObject8bitGray(brImage.CreateGray8Pixels());
        }

        /// <summary>
        /// Gray8 input becomes an 8bpp indexed bitmap. The other listed formats are passed to
        /// CreateImageObject unchanged, so they come back as 24bpp or 32bpp color bitmaps, not
        /// gray. Unlisted formats throw IOException.
        /// </summary>
        public IBrImage CreateImageObject8bitGray(BrPixels pixels)
        {
            System.Drawing.Imaging.PixelFormat format;
            System.Drawing.Bitmap bitmap = null;
            System.Drawing.Imaging.BitmapData bitmapData = null;
            int pixelStart;
            int row, col;
            byte[] newPixels = null;

            try
            {
                switch (pixels.ColorFormat)
                {
                    case BrPixels.BrColorFormat.Gray8:
                        format = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
                        bitmap = new System.Drawing.Bitmap(pixels.Width, pixels.Height, format);
                        // Bitmap.Palette returns a copy, so the entries are filled on that copy
                        // and assigned back below; without that assignment the bitmap keeps its
                        // default palette.
                        System.Drawing.Imaging.ColorPalette palette = bitmap.Palette;
                        // グレースケールパレットを作成
                        for (int i = 0; i < 256; i++)
                        {
                            palette.Entries[i] = System.Drawing.Color.FromArgb(i, i, i);
                        }
                        bitmap.Palette = palette;

                        bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, format);
                        // 8bpp rows are also padded to 4 bytes; for example, width 5 uses an
                        // 8-byte Stride. Each source byte becomes the palette index, which with
                        // this palette equals its gray level.
                        newPixels = new byte[bitmapData.Height * bitmapData.Stride];

                        for (row = 0; row < pixels.Height; row++)
                        {
                            pixelStart = row * pixels.BytesPerRow;
                            int newRowPos = row * bitmapData.Stride;
                            for (col = 0; col < pixels.Width; col++)
                            {
                                int pixelsPos = pixelStart + col;
                                int newPixelsPos = newRowPos + col;
                                newPixels[newPixelsPos] = pixels.PixelsData[pixelsPos];
                            }
                        }
                        break;

                    case BrPixels.BrColorFormat.ARGB8888:
                    case BrPixels.BrColorFormat.BGRA8888:
                    case BrPixels.BrColorFormat.RGBA8888:
                    case BrPixels.BrColorFormat.ABGR8888:
                    case BrPixels.BrColorFormat.RGB888:
                    case BrPixels.BrColorFormat.BGR888:
                    case BrPixels.BrColorFormat.BW1:
                    case BrPixels.BrColorFormat.WB1:
                    case BrPixels.BrColorFormat.R8_G8_B8:
                        // Returns before the Marshal.Copy below; bitmapData is still null on this
                        // path, so the finally block does nothing.
                        return CreateImageObject(pixels);

                    default:
                        throw new System.IO.IOException("Not supported color order");
                }
                // Reached only for Gray8.
                Marshal.Copy(newPixels, 0, bitmapData.Scan0, newPixels.Length);

                return new Net45BrImage(bitmap);
            }
            finally
            {
                if (bitmapData != null)
                {
                    bitmap.UnlockBits(bitmapData);
                }
            }
        }
    }
}
