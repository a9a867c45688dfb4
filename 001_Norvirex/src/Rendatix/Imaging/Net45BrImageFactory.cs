/*
 * Builds GDI+ bitmaps from raw pixel buffers, encoded streams, files or existing bitmaps and wraps
 * them as Net45BrImage. Raw buffers are first rewritten into ARGB8888 for four-channel input or
 * RGB888 for the rest, and the buffer's format fields are updated to match. The rows are then
 * copied into a locked bitmap. White images for drawing onto are created at 24 bits per pixel.
 */
using System.Drawing.Imaging;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System;
using Rendatix.IO;

namespace Rendatix.Imaging
{
    /// <summary>
    /// ImageFactory for .NET Framework 4.5
    /// </summary>
    class Net45BrImageFactory : IBrImageFactory
    {
        #region IBrImageFactory メンバー

        /// <summary>
        /// Image オブジェクトを生成する
        /// </summary>
        /// <param name="pixels">画像データ</param>
        /// <returns>Image オブジェクト</returns>
        public IBrImage CreateImageObject(BrPixels pixels)
        {
            // GDI+ layout requested when the bitmap is locked. Every supported case sets it, and
            // unsupported formats throw before it is used.
            PixelFormat palettePixelFormat;

            // 画像データの並び順によって、生成を分岐させる
            BrPixels.BrColorFormat ColorOrder = pixels.ColorFormat;
            switch (ColorOrder)
            {
                case BrPixels.BrColorFormat.ARGB8888:
                    palettePixelFormat = PixelFormat.Format32bppArgb;
                    break;
                case BrPixels.BrColorFormat.BGRA8888:
                    palettePixelFormat = PixelFormat.Format32bppArgb;
                    // Reverses the four bytes of each pixel: bytes 3, 2, 1, 0 become 0, 1, 2, 3.
                    for (int index = 0; index < pixels.PixelsData.Length; index += 4)
                    {
                        byte tmp0 = pixels.PixelsData[index + 3];
                        byte tmp1 = pixels.PixelsData[index + 2];
                        byte tmp2 = pixels.PixelsData[index + 1];
                        byte tmp3 = pixels.PixelsData[index + 0];
                        pixels.PixelsData[index + 0] = tmp0;
                        pixels.PixelsData[index + 1] = tmp1;
                        pixels.PixelsData[index + 2] = tmp2;
                        pixels.PixelsData[index + 3] = tmp3;
                    }
                    pixels.ColorFormat = BrPixels.BrColorFormat.ARGB8888;
                    break;
                case BrPixels.BrColorFormat.RGBA8888:
                    palettePixelFormat = PixelFormat.Format32bppArgb;
                    // Moves the last byte to the front and shifts the other three back: bytes 3,
                    // 0, 1, 2 become 0, 1, 2, 3.
                    for (int index = 0; index < pixels.PixelsData.Length; index += 4)
                    {
                        byte tmp0 = pixels.PixelsData[index + 3];
                        byte tmp1 = pixels.PixelsData[index + 0];
                        byte tmp2 = pixels.PixelsData[index + 1];
                        byte tmp3 = pixels.PixelsData[index + 2];
                        pixels.PixelsData[index + 0] = tmp0;
                        pixels.PixelsData[index + 1] = tmp1;
                        pixels.PixelsData[index + 2] = tmp2;
                        pixels.PixelsData[index + 3] = tmp3;
                    }
                    pixels.ColorFormat = BrPixels.BrColorFormat.ARGB8888;
                    break;
                case BrPixels.BrColorFormat.ABGR8888:
                    palettePixelFormat = PixelFormat.Format32bppArgb;
                    // Keeps byte 0 and reverses the other three: bytes 0, 3, 2, 1 become 0, 1, 2,
                    // 3.
                    for (int index = 0; index < pixels.PixelsData.Length; index += 4)
                    {
                        byte tmp0 = pixels.PixelsData[index + 0];
                        byte tmp1 = pixels.PixelsData[index + 3];
                        byte tmp2 = pixels.PixelsData[index + 2];
                        byte tmp3 = pixels.PixelsData[index + 1];
                        pixels.PixelsData[index + 0] = tmp0;
                        pixels.PixelsData[index + 1] = tmp1;
                        pixels.PixelsData[index + 2] = tmp2;
                        pixels.PixelsData[index + 3] = tmp3;
                    }
                    pixels.ColorFormat = BrPixels.BrColorFormat.ARGB8888;
                    break;
                // Already in the target order, so the bytes are used as they are.
                case BrPixels.BrColorFormat.RGB888:
                    palettePixelFormat = PixelFormat.Format24bppRgb;
                    break;
                case BrPixels.BrColorFormat.BGR888:
                    palettePixelFormat = PixelFormat.Format24bppRgb;
                    // Swaps the first and third byte of each 3-byte pixel and leaves the middle
                    // byte in place.
                    for (int index = 0; index < pixels.PixelsData.Length; index += 3)
                    {
                        byte tmp = pixels.PixelsData[index + 0];
                        pixels.PixelsData[index + 0] = pixels.PixelsData[index + 2];
                        pixels.PixelsData[index + 2] = tmp;
                    }
                    pixels.ColorFormat = BrPixels.BrColorFormat.RGB888;
                    break;
                case BrPixels.BrColorFormat.Gray8:
                    palettePixelFormat = PixelFormat.Format24bppRgb;
                    // Repeats each gray byte into three equal channels, e.g. 128 becomes 128, 128,
                    // 128, so the buffer and the row length triple.
                    byte[] gray8Array = new byte[pixels.PixelsData.Length * 3];
                    for (int index = 0; index < pixels.PixelsData.Length; index++)
                    {
                        byte data = pixels.PixelsData[index];
                        gray8Array[index * 3 + 0] = data;
                        gray8Array[index * 3 + 1] = data;
                        gray8Array[index * 3 + 2] = data;
                    }
                    pixels.PixelsData = gray8Array;
                    pixels.BytesPerRow = pixels.BytesPerRow * 3;
                    pixels.ColorFormat = BrPixels.BrColorFormat.RGB888;
                    break;

                case BrPixels.BrColorFormat.BW1:
                case BrPixels.BrColorFormat.WB1:
                    {
                        // BW1 treats a set bit as black and WB1 treats a clear bit as black; the
                        // other value becomes white.
                        byte trueV = (ColorOrder == BrPixels.BrColorFormat.BW1) ? (byte)1 : (byte)0;
                        palettePixelFormat = PixelFormat.Format24bppRgb;
                        int rowD = pixels.BytesPerRow;
                        int heightA3 = pixels.PixelsData.Length / rowD;
                        int width = pixels.Width;
                        int height = pixels.Height;

                        // The output is tightly packed at width × 3 bytes per row, with no
                        // padding.
                        byte[] twoColorArray = new byte[width * height * 3];
                        for (int y = 0; y < height; y++)
                        {
                            int trueX = 0;
                            // Walks every byte of the source row, most significant bit first. Bits
                            // beyond the pixel width are padding and are skipped; for example,
                            // width 10 with 2-byte rows reads 16 bits and keeps the first 10.
                            for (int x = 0; x < rowD; x++)
                            {
                                int idx = y * rowD + x;
                                for (int bit = 0; bit < 8; bit++)
                                {
                                    int bitV = (pixels.PixelsData[idx] >> (8 - bit - 1)) & 1;
                                    if (trueX < width)
                                    {
                                        if (bitV == trueV)
                                        {
                                            twoColorArray[3 * (width * y + trueX) + 0] = 0;
                                            twoColorArray[3 * (width * y + trueX) + 1] = 0;
                                            twoColorArray[3 * (width * y + trueX) + 2] = 0;
                                        }
                                        else
                                        {
                                            twoColorArray[3 * (width * y + trueX) + 0] = 255;
                                            twoColorArray[3 * (width * y + trueX) + 1] = 255;
                                            twoColorArray[3 * (width * y + trueX) + 2] = 255;
                                        }
                                    }
                                    trueX++;
                                }
                            }
                        }

                        pixels.PixelsData = twoColorArray;
                        pixels.BytesPerRow = pixels.BytesPerRow * 24; // 1byte毎処理
                        pixels.ColorFormat = BrPixels.BrColorFormat.RGB888;
                    }
                    break;
                case BrPixels.BrColorFormat.R8_G8_B8:
                    palettePixelFormat = PixelFormat.Format24bppRgb;
                    byte[] ret = new byte[pixels.PixelsData.Length];
                    {
                        // The input holds three planes one after another. Pixel i takes R from i,
                        // G from i + n and B from i + 2n, where n is a third of the buffer, so r0
                        // r1 g0 g1 b0 b1 becomes r0 g0 b0 r1 g1 b1.
                        int allPixcelsWidth = pixels.PixelsData.Length / 3;
                        for (int i = 0; i < allPixcelsWidth; i++)
                        {
                            ret[i * 3] = pixels.PixelsData[i];
                            ret[i * 3 + 1] = pixels.PixelsData[i + allPixcelsWidth];
                            ret[i * 3 + 2] = pixels.PixelsData[i + (allPixcelsWidth * 2)];
                        }
                    }
                    pixels.PixelsData = ret;
                    pixels.ColorFormat = BrPixels.BrColorFormat.RGB888;
                    break;
                // Any other format fails before a bitmap is created.
                default:
                    throw new IOException("Not supported color order");
            }

            // Created with the GDI+ default format; the requested layout comes from LockBits
            // below.
            Bitmap temp = new Bitmap(pixels.Width, pixels.Height);


            // The buffer is copied row by row starting at Scan0, each row placed at Stride; GDI+
            // pads rows to 4 bytes, so the source row length may differ from Stride.
            BitmapData tempData = temp.LockBits(new Rectangle(0, 0, temp.Width, temp.Height), ImageLockMode.ReadWrite, palettePixelFormat);

            IntPtr imagePtr = tempData.Scan0;

            // The source row length comes from the buffer length and height, so it includes any
            // row padding in the buffer.
            int srcRow = pixels.PixelsData.Length / pixels.Height;
            // Copies only the pixel bytes of a row. For example, width 101 in the 24-bit layout
            // copies 303 bytes even when source rows are 304.
            int copyLen = Math.Min(srcRow, pixels.Width * (Image.GetPixelFormatSize(palettePixelFormat) / 8));
            for (int y = 0; y < pixels.Height; y++)
            {
                Marshal.Copy(pixels.PixelsData, y * srcRow, IntPtr.Add(imagePtr, y * tempData.Stride), copyLen);
            }

            // Unlocking writes the buffer back, and GDI+ converts it from the requested layout
            // into the bitmap's own format.
            temp.UnlockBits(tempData);

            return new Net45BrImage(temp);
        }

        public IBrImage CreateImageObject(Stream jpegStream, int width, int height)
        {
            // Image.FromStream needs its stream for the image's lifetime, so copying into a new
            // Bitmap lets the decoded image be disposed here.
            using (Image image = Image.FromStream(jpegStream))
            {
                return new Net45BrImage(new Bitmap(image));
            }
        }

        public IBrImage CreateImageObject(IBrFileInfo image)
        {
            return new Net45BrImage(new Bitmap(image.GetAbsolutePath()));
        }

        /// <summary>
        /// 真っ白な画像を作成する
        /// </summary>
        /// <param name="width">画像の幅</param>
        /// <param name="height">画像の高さ</param>
        /// <returns></returns>
        public IBrImage CreateWhiteImageObject(int width, int height)
        {
            // 24-bit canvas filled with white. The fax pages above are drawn onto it before being
            // binarized.
            Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
            }
            return new Net45BrImage(image);
        }

        public IBrImage CreateImageObject(object nativeObject)
        {
            if (nativeObject == null)
            {
                throw new ArgumentNullException("Argument must not be null.");
            }

            // Only System.Drawing.Bitmap instances are accepted, and the bitmap is wrapped as it
            // is rather than copied.
            if (!(nativeObject is Bitmap))
            {
                throw new ArgumentException("Argument's type must be System.Drawing.Bitmap.");
            }

            return new Net45BrImage(nativeObject as Bitmap);
        }
        #endregion
    }
}
