/*
 * Wraps a System.Drawing Bitmap behind IBrImage so callers can composite onto it, read its pixels,
 * adjust it and save it. DrawTransformedImage paints another image's native Bitmap onto this one
 * through a GDI+ affine transform, with an optional clip and an optional color matrix. GetPixels
 * and CreateGray8Pixels lock the bitmap and copy its bytes into a tightly packed BrPixels buffer
 * in the requested channel order. Where the output has no alpha channel, they blend translucent
 * pixels over white. ApplyColorEffect edits the locked pixels in place, and SaveTo writes the
 * bitmap to a file path through a GDI+ encoder. Every operation acts on the single _bitmap field,
 * which Replace swaps and Dispose releases.
 */
using Rendatix.IO;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Rendatix.Imaging
{
    /// <summary>
    /// IBrImage interface implementation for Net45
    /// </summary>
    internal class Net45BrImage : IBrImage
    {
        // Background color is white.
        const byte BackGroundGrayscaleColor = 255;

        /// <summary>
        /// Gets the image height.
        /// </summary>
        public Int32 Height { get { return _bitmap.Height; } }

        /// <summary>
        /// Gets the image width.
        /// </summary>
        public Int32 Width { get { return _bitmap.Width; } }

        /// <summary>
        /// The bitmap instance.
        /// </summary>
        Bitmap _bitmap;
        /// <summary>
        /// Creates an instance.
        /// </summary>
        /// <param name="bitmap">The Bitmap instance.</param>
        internal Net45BrImage(Bitmap bitmap)
        {
            // The Bitmap is stored as given, not copied. Dispose later disposes this same object,
            // so from here on the wrapper owns it.
            _bitmap = bitmap;
        }

        /// <summary>
        /// Releases all resources.
        /// </summary>
        public void Dispose()
        {
            // Disposes whichever Bitmap the field holds now; after Replace, that is the one taken
            // from the replacement image.
            _bitmap.Dispose();
        }

        /// <summary>
        /// Apply the affine transformation for the drawing image and draw the image
        /// on the pasted image.
        /// </summary>
        /// <param name="drawnImage">The drawned image.</param>
        /// <param name="affineMatrix">The affine matrix.</param>
        /// <param name="clipRect">The region to paste the drawned image.</param>
        /// <param name="colorMatrix">The color matrix to be used.
        /// See http://msdn.microsoft.com/en-us/library/system.drawing.imaging.colormatrix.colormatrix(v=vs.110).aspx
        /// </param>
        public void DrawTransformedImage(IBrImage drawnImage, BrAffineMatrix affineMatrix, BrRectangle clipRect = null, BrColorMatrix colorMatrix = null)
        {
            // The cast requires the drawn image's native object to be a System.Drawing.Bitmap,
            // which is what this class returns. Any other type throws InvalidCastException here.
            Bitmap drawnBitmap = (Bitmap)drawnImage.GetNativeImageObject();
            // The source rectangle covers the whole drawn bitmap at the origin of the transformed
            // space; the matrix alone decides where it lands.
            Rectangle drawnRect = new Rectangle(0, 0, drawnBitmap.Width, drawnBitmap.Height);
            // The Graphics draws straight onto _bitmap. The using block disposes it on both exit
            // paths, including the early return after the color-matrix draw.
            using (var g = Graphics.FromImage(_bitmap))
            {
                // The elements map as m11=A, m12=B, m21=C, m22=D, dx=Tx, dy=Ty, so a drawn point
                // (x, y) lands at (A*x + C*y + Tx, B*x + D*y + Ty). With A=D=1, B=C=0, Tx=10 and
                // Ty=5, the image is drawn unscaled, 10 pixels right and 5 down.
                System.Drawing.Drawing2D.Matrix mat = new System.Drawing.Drawing2D.Matrix(
                    affineMatrix.A, affineMatrix.B, affineMatrix.C, affineMatrix.D, affineMatrix.Tx, affineMatrix.Ty);

                // The clip is set while the transform is still identity, so the rectangle is read
                // in this bitmap's pixel coordinates. Set after MultiplyTransform, the rectangle
                // would be transformed as well. A null clip leaves the whole bitmap drawable.
                if (clipRect != null)
                {
                    g.Clip = new Region(new Rectangle(clipRect.X, clipRect.Y, clipRect.Width, clipRect.Height));
                }
                // MultiplyTransform composes with the current transform, which is identity on a
                // fresh Graphics, so the result is just the given matrix.
                g.MultiplyTransform(mat);

                if (colorMatrix != null)
                {
                    // GDI+ multiplies the row vector (R, G, B, A, 1), with components scaled to
                    // 0..1, by this 5x5 matrix. Row i holds the weights of input component i, and
                    // column j gives output component j. So VectorR[i] is how much input component
                    // i adds to output red, and index 4 of each vector is a constant offset. The
                    // fifth column stays 0,0,0,0,1 to keep the homogeneous term. With the other
                    // vectors left as identity, VectorA = {0,0,0,0.5,0} halves each pixel's alpha.
                    ColorMatrix cm = new ColorMatrix(new float[][]{
                        new float []{
                            colorMatrix.VectorR[0], colorMatrix.VectorG[0], colorMatrix.VectorB[0], colorMatrix.VectorA[0], 0
                        },
                        new float[]{
                            colorMatrix.VectorR[1], colorMatrix.VectorG[1], colorMatrix.VectorB[1], colorMatrix.VectorA[1], 0
                        },
                        new float[]{
                            colorMatrix.VectorR[2], colorMatrix.VectorG[2], colorMatrix.VectorB[2], colorMatrix.VectorA[2], 0
                        },
                        new float[]{
                            colorMatrix.VectorR[3], colorMatrix.VectorG[3], colorMatrix.VectorB[3], colorMatrix.VectorA[3], 0
                        },
                        new float[]{
                            colorMatrix.VectorR[4], colorMatrix.VectorG[4], colorMatrix.VectorB[4], colorMatrix.VectorA[4], 1 
                        },
                    });
                    ImageAttributes ia = new ImageAttributes();
                    // The ImageAttributes object is what carries the color matrix into the draw
                    // call below.
                    ia.SetColorMatrix(cm);
                    // Only this DrawImage overload takes ImageAttributes. It needs a destination
                    // rectangle plus source x, y, width and height in pixels, here the whole drawn
                    // bitmap.
                    g.DrawImage(drawnBitmap, drawnRect, 0, 0, drawnRect.Width, drawnRect.Height, GraphicsUnit.Pixel, ia);
                    return;
                }
                // Without a color matrix, the plain overload draws the full bitmap into drawnRect
                // under the current transform and clip.
                g.DrawImage(drawnBitmap, drawnRect);
            }
        }

        /// <summary>
        /// Gets the platform native image object. e.g. System.Drawing.Bitmap
        /// </summary>
        public Object GetNativeImageObject()
        {
            // Returns the live Bitmap rather than a copy. DrawTransformedImage and Replace cast
            // this object back to Bitmap, so changes made through it show up in this instance.
            return _bitmap;
        }

        /// <summary>
        /// Gets the pixel data object.
        /// </summary>
        /// <param name="format">Color format (Default is BrColorFormat.ARGB8888)</param>
        public BrPixels GetPixels(BrPixels.BrColorFormat format = BrPixels.BrColorFormat.ARGB8888)
        {
            Int32 width = this.Width;
            Int32 height = this.Height;
            // QuantumIndex gives the byte offset of each channel inside one output pixel for the
            // requested format. The loops write each channel at its offset, so one loop serves
            // every channel order.
            BrPixels.BrQuantumIndex quantumIndex = BrPixels.QuantumIndex(format);
            int indexA = quantumIndex.A;
            int indexR = quantumIndex.R;
            int indexG = quantumIndex.G;
            int indexB = quantumIndex.B;
            // Each case locks the whole bitmap read-only and builds a fresh array whose row stride
            // is width times bytes per pixel. Each case unlocks in finally. Any format not listed
            // throws NotSupportedException.
            switch (format)
            {
                case BrPixels.BrColorFormat.ARGB8888:
                case BrPixels.BrColorFormat.ABGR8888:
                case BrPixels.BrColorFormat.RGBA8888:
                case BrPixels.BrColorFormat.BGRA8888:
                    {
                        System.Drawing.Imaging.BitmapData bmpdata = null;
                        try
                        {
                            // Locking as Format32bppArgb converts any source format to 32-bit
                            // ARGB, stored in memory as bytes B, G, R, A for each pixel.
                            bmpdata = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                                System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                            unsafe
                            {
                                byte* dataPtr = (byte*)bmpdata.Scan0;

                                int stride = bmpdata.Stride;

                                byte[] data = new byte[width * height * 4];

                                for (int y = 0; y < height; ++y)
                                {
                                    for (int x = 0; x < width; ++x)
                                    {
                                        // Source offsets advance by the lock's Stride per row,
                                        // while destination offsets advance by width*4 with no
                                        // padding. With width 10, pixel (2, 1) is read from 8 +
                                        // Stride and written to 48.
                                        Int32 sourceIndex = (x * 4) + (stride * y);
                                        Int32 index = (x * 4) + (width * y * 4);
                                        // Memory bytes 0 to 3 are B, G, R and A, so each is stored
                                        // at the offset the requested format assigns to that
                                        // channel. Alpha is copied unchanged.
                                        data[index + indexB] = dataPtr[sourceIndex];
                                        data[index + indexG] = dataPtr[sourceIndex + 1];
                                        data[index + indexR] = dataPtr[sourceIndex + 2];
                                        data[index + indexA] = dataPtr[sourceIndex + 3];
                                    }
                                }
                                // Returning inside the try still runs the finally block, so
                                // UnlockBits happens before the caller receives the pixels.
                                return new BrPixels(data, width, height, width * 4, format);
                            }
                        }
                        finally
                        {
                            if (bmpdata != null)
                            {
                                _bitmap.UnlockBits(bmpdata);
                            }
                        }
                    }
                case BrPixels.BrColorFormat.RGB888:
                case BrPixels.BrColorFormat.BGR888:
                    {
                        System.Drawing.Imaging.BitmapData bmpdata = null;
                        try
                        {
                            unsafe
                            {
                                // A 32bpp ARGB bitmap may hold translucency that a three-channel
                                // output cannot store, so this branch blends each pixel over
                                // white. For any other pixel format, the 24bpp lock below does the
                                // conversion and drops alpha.
                                if (_bitmap.PixelFormat == PixelFormat.Format32bppArgb)
                                {
                                    bmpdata = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                                        System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

                                    byte* sourcePtr = (byte*)bmpdata.Scan0;

                                    int sourceStride = bmpdata.Stride;

                                    byte[] data = new byte[width * height * 3];

                                    for (int y = 0; y < height; ++y)
                                    {
                                        for (int x = 0; x < width; ++x)
                                        {
                                            Int32 sourceIndex = (x * 4) + (sourceStride * y);
                                            byte a = sourcePtr[sourceIndex + 3];
                                            // Each channel is blended over
                                            // BackGroundGrayscaleColor (255) by alpha: c*a +
                                            // 255*(255-a), divided by 255 and truncated. With c=0
                                            // and a=128 this gives 255*127/255 = 127. Alpha 255
                                            // keeps c, and alpha 0 yields 255.
                                            byte r = (byte)((sourcePtr[sourceIndex + 2] * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);
                                            byte g = (byte)((sourcePtr[sourceIndex + 1] * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);
                                            byte b = (byte)((sourcePtr[sourceIndex] * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);
                                            // Each output pixel takes three bytes with no row
                                            // padding, so pixel (x, y) starts at 3*(x + width*y).
                                            Int32 index = 3 * (x + width * y);
                                            data[index + indexR] = r;
                                            data[index + indexG] = g;
                                            data[index + indexB] = b;
                                        }
                                    }
                                    return new BrPixels(data, width, height, width * 3, format);
                                }
                                else
                                {
                                    // The 24bpp lock pads each row to a multiple of four bytes, so
                                    // its Stride can exceed width*3.
                                    bmpdata = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                                        System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                                    byte[] data = new byte[width * height * 3];
                                    int length = width * height;
                                    // Rows are copied one at a time so the padding is left behind.
                                    // With width 3, each row adds 9 bytes to data while the source
                                    // advances by a stride of 12.
                                    for (int y = 0; y < height; ++y)
                                    {
                                        System.Runtime.InteropServices.Marshal.Copy(IntPtr.Add(bmpdata.Scan0, y * bmpdata.Stride), data, y * width * 3, width * 3);
                                    }
                                    // For formats other than RGB888, the bytes at positions 0, 1
                                    // and 2 of each pixel are written back at indexR, indexG and
                                    // indexB. They are read into locals first so that the in-place
                                    // rewrite cannot overwrite a byte before it is read.
                                    if (format != BrPixels.BrColorFormat.RGB888)
                                    {
                                        for (int i = 0; i < length; ++i)
                                        {
                                            byte r = data[3 * i];
                                            byte g = data[3 * i + 1];
                                            byte b = data[3 * i + 2];
                                            data[3 * i + indexR] = r;
                                            data[3 * i + indexG] = g;
                                            data[3 * i + indexB] = b;
                                        }
                                    }
                                    return new BrPixels(data, width, height, width * 3, format);
                                }
                            }
                        }
                        finally
                        {
                            if (bmpdata != null)
                            {
                                _bitmap.UnlockBits(bmpdata);
                            }
                        }
                    }
                case BrPixels.BrColorFormat.Gray8:
                    {
                        System.Drawing.Imaging.BitmapData bmpdata = null;
                        try
                        {
                            // Gray8 follows the same split as the three-channel case. Translucent
                            // 32bpp ARGB pixels are blended over white first, and every other
                            // format goes through a 24bpp lock.
                            if (_bitmap.PixelFormat == PixelFormat.Format32bppArgb)
                            {
                                bmpdata = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                                    System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                                unsafe
                                {
                                    byte* pointer = (byte*)bmpdata.Scan0;

                                    int stride = bmpdata.Stride;

                                    byte[] data = new byte[width * height];

                                    for (int y = 0; y < height; ++y)
                                    {
                                        for (int x = 0; x < width; ++x)
                                        {
                                            Int32 sourceIndex = (x * 4) + (stride * y);
                                            byte alpha = pointer[sourceIndex + 3];
                                            // This is the same white blend as the RGB branch:
                                            // alpha 0 turns any color into 255, and alpha 255
                                            // leaves it as is.
                                            byte red = (byte)((pointer[sourceIndex + 2] * alpha + BackGroundGrayscaleColor * (255 - alpha)) / 255.0);
                                            byte green = (byte)((pointer[sourceIndex + 1] * alpha + BackGroundGrayscaleColor * (255 - alpha)) / 255.0);
                                            byte blue = (byte)((pointer[sourceIndex] * alpha + BackGroundGrayscaleColor * (255 - alpha)) / 255.0);
                                            Int32 index = (x + width * y);
                                            // The weights 0.3, 0.59 and 0.11 sum to 1, so the gray
                                            // value stays within 0..255, and the cast truncates.
                                            // Red 200, green 100 and blue 50 give 60 + 59 + 5.5 =
                                            // 124.5, stored as 124.
                                            data[index] = (byte)(red * 0.3d + green * 0.59d + blue * 0.11d);
                                        }
                                    }
                                    return new BrPixels(data, width, height, width, format);
                                }
                            }
                            else
                            {
                                bmpdata = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                                    System.Drawing.Imaging.ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                                unsafe
                                {
                                    byte* pointer = (byte*)bmpdata.Scan0;

                                    int stride = bmpdata.Stride;

                                    byte[] data = new byte[width * height];

                                    for (int y = 0; y < height; ++y)
                                    {
                                        for (int x = 0; x < width; ++x)
                                        {
                                            // Source pixels are three bytes wide here: blue at +0,
                                            // green at +1, red at +2. Rows still advance by
                                            // Stride, so padding is skipped.
                                            Int32 sourceIndex = (x * 3) + (stride * y);
                                            byte red = pointer[sourceIndex + 2];
                                            byte green = pointer[sourceIndex + 1];
                                            byte blue = pointer[sourceIndex];
                                            Int32 index = (x + width * y);
                                            data[index] = (byte)(red * 0.3d + green * 0.59d + blue * 0.11d);
                                        }
                                    }
                                    return new BrPixels(data, width, height, width, format);
                                }
                            }
                        }
                        finally
                        {
                            if (bmpdata != null)
                            {
                                _bitmap.UnlockBits(bmpdata);
                            }
                        }
                    }
                default:
                    // Only the 32-bit, 24-bit and Gray8 formats listed above are handled; any
                    // other value ends here.
                    throw new NotSupportedException(string.Format("It is not supported for {0} to get pixels.", format.ToString()));
            }
        }

        /// <summary>
        /// Creates a 8-bit grayscale pixels from image.
        /// </summary>
        public BrPixels CreateGray8Pixels()
        {

            // Unlike the Gray8 case of GetPixels, this method computes gray from the raw channels
            // first and then blends it with white by alpha, in floating point. A 32bpp stride is
            // exactly width*4, so pixel i sits at byte i*4 and the buffer can be walked as one
            // flat run.
            BitmapData bData = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            IntPtr pData = bData.Scan0;
            byte[] pFormated = new byte[bData.Height * bData.Width];
            for (int i = 0; i < pFormated.Length; i++)
            {
                // Alpha is scaled to 0..1 so it can weight the gray value directly.
                double alpha = Marshal.ReadByte(pData, (i * 4) + 3) / 255.0;

                byte exB = Marshal.ReadByte(pData, i * 4);
                byte exG = Marshal.ReadByte(pData, (i * 4) + 1);
                byte exR = Marshal.ReadByte(pData, (i * 4) + 2);
                double exGray = exR * 0.30 + exG * 0.59 + exB * 0.11;

                // The value is gray*alpha + 255*(1 - alpha). Gray 100 at alpha 0.5 gives 50 +
                // 127.5 = 177.5, which DoubleToByte stores as 177. Alpha 0 always yields 255.
                pFormated[i] = DoubleToByte(exGray * alpha + 255 * (1.0 - alpha));
            }

            // Width and Height are still read from bData after the unlock; they equal the bitmap's
            // size because the whole image was locked.
            _bitmap.UnlockBits(bData);
            return new BrPixels(pFormated, bData.Width, bData.Height, bData.Width, BrPixels.BrColorFormat.Gray8);
        }

        /// <summary>
        /// Convert double to byte.
        /// </summary>
        private byte DoubleToByte(double val)
        {
            // Caps the value at 255, so a tiny floating-point overshoot past 255 still gives 255.
            // Below 255 the cast truncates the fraction.
            if (val >= 255)
            {
                return 255;
            }
            return (byte)val;
        }

        /// <summary>
        /// Replaces current image by the new image.
        /// </summary>
        /// <param name="newImage">New image</param>
        public void Replace(IBrImage newImage)
        {
            // The old bitmap is disposed first. This instance then holds the very Bitmap object of
            // newImage, so anything that later disposes that Bitmap through newImage affects this
            // instance as well.
            _bitmap.Dispose();
            _bitmap = (Bitmap)newImage.GetNativeImageObject();
        }

        public void ApplyColorEffect(BrColorEffect effect)
        {
            // Only 32bpp ARGB and 24bpp RGB bitmaps are edited; other pixel formats return with
            // the image unchanged. The lock uses the bitmap's own format in ReadWrite mode, so
            // writes through the pointer reach the bitmap on UnlockBits.
            PixelFormat format = _bitmap.PixelFormat;
            if (format == PixelFormat.Format32bppArgb || format == PixelFormat.Format24bppRgb)
            {
                BitmapData bmpData = null;
                try
                {
                    bmpData = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, format);
                    // A zero contrast or brightness skips that step. If both are zero, the loop
                    // still runs but writes back the values it read.
                    bool isContrast = effect.Contrast != 0;
                    bool isBrightness = effect.Brightness != 0;

                    // Brightness maps linearly to a byte offset: 50 gives 127, 25 gives 63 (63.5
                    // truncated) and -50 gives -127.
                    Int32 brightness = (int)((float)127 * (float)effect.Brightness / 50.0F);

                    // Contrast becomes a factor of 1 + |Contrast|/50, squared when positive and
                    // inverted after squaring when negative. Contrast 50 gives 4, 25 gives 2.25,
                    // and -50 gives 0.25.
                    float contrast = (1.0F + Math.Abs((float)effect.Contrast / 50.0F));
                    if (effect.Contrast > 0)
                    {
                        contrast *= contrast;
                    }
                    else if (effect.Contrast < 0)
                    {
                        contrast = 1.0f / (contrast * contrast);
                    }

                    unsafe
                    {
                        int stride = bmpData.Stride;
                        int width = bmpData.Width;
                        // This is the byte step between pixels in a row. In a 32bpp lock the
                        // stride is width*4, so the step is 4.
                        int colorByte = stride / width;
                        int height = bmpData.Height;
                        byte* pointer = (byte*)bmpData.Scan0;
                        for (int yy = 0; yy < height; yy++)
                        {
                            for (int xx = 0; xx < width; xx++)
                            {
                                int index = yy * stride + xx * colorByte;

                                // Only the first three bytes of a pixel, blue, green and red, are
                                // changed; in a 32bpp pixel the alpha byte at +3 is left as it
                                // was.
                                int Blue = pointer[index + 0];
                                int Green = pointer[index + 1];
                                int Red = pointer[index + 2];

                                //Apply Contrast
                                if (isContrast)
                                {
                                    // Contrast scales each channel's distance from mid-gray 0.5.
                                    // With factor 4, red 200 becomes ((200/255 - 0.5) * 4 + 0.5) *
                                    // 255 ≈ 417, which is then clamped to 255. Red 128 becomes
                                    // 129.
                                    float fRed = Red / 255.0F;
                                    float fGreen = Green / 255.0F;
                                    float fBlue = Blue / 255.0F;

                                    fRed -= 0.5F;
                                    fGreen -= 0.5F;
                                    fBlue -= 0.5F;

                                    fRed *= contrast;
                                    fGreen *= contrast;
                                    fBlue *= contrast;

                                    fRed += 0.5F;
                                    fGreen += 0.5F;
                                    fBlue += 0.5F;

                                    fRed *= 255.0F;
                                    fGreen *= 255.0F;
                                    fBlue *= 255.0F;

                                    Red = (int)fRed;
                                    Green = (int)fGreen;
                                    Blue = (int)fBlue;

                                    // Clamping is needed because a factor above 1 pushes channels
                                    // past either end. For example, factor 4 turns dark values
                                    // negative before they are clamped to 0.
                                    if (Red > 255)
                                    {
                                        Red = 255;
                                    }
                                    else if (Red < 0)
                                    {
                                        Red = 0;
                                    }

                                    if (Green > 255)
                                    {
                                        Green = 255;
                                    }
                                    else if (Green < 0)
                                    {
                                        Green = 0;
                                    }

                                    if (Blue > 255)
                                    {
                                        Blue = 255;
                                    }
                                    else if (Blue < 0)
                                    {
                                        Blue = 0;
                                    }
                                }

                                //Apply Brightness
                                if (isBrightness)
                                {
                                    // Brightness is added after contrast, to already clamped
                                    // values, and then clamped again.
                                    Red += brightness;
                                    Green += brightness;
                                    Blue += brightness;

                                    if (Red > 255)
                                    {
                                        Red = 255;
                                    }
                                    else if (Red < 0)
                                    {
                                        Red = 0;
                                    }

                                    if (Green > 255)
                                    {
                                        Green = 255;
                                    }
                                    else if (Green < 0)
                                    {
                                        Green = 0;
                                    }

                                    if (Blue > 255)
                                    {
                                        Blue = 255;
                                    }
                                    else if (Blue < 0)
                                    {
                                        Blue = 0;
                                    }
                                }

                                // The channels have been clamped to 0..255 by this point, so the
                                // byte casts lose nothing.
                                pointer[index + 0] = (byte)Blue;
                                pointer[index + 1] = (byte)Green;
                                pointer[index + 2] = (byte)Red;
                            }
                        }
                    }
                }
                finally
                {
                    // The finally block unlocks the bitmap even if the loop throws, so it is not
                    // left locked.
                    if (bmpData != null)
                    {
                        _bitmap.UnlockBits(bmpData);
                    }
                }
            }
        }

        /// <summary>
        /// Saves image to the specified file.
        /// </summary>
        /// <param name="file">The object of the file that you want to save.</param>
        /// <param name="format">Image format.</param>
        /// <param name="quality">Quality of the image from 1 to 100. (Default value is 80.) It's available for JPEG and PNG both.</param>
        public void SaveTo(IBrFileInfo file, BrImageFormat format, Int32 quality = 80)
        {
            // JPEG and PNG are saved through the encoder found by MIME type, with a quality
            // parameter, and return early. BMP and TIFF fall through to Save with an ImageFormat.
            // Any other format throws ArgumentException before anything is written.
            ImageFormat exportFormat = null;
            switch (format)
            {
                case BrImageFormat.JPEG:
                case BrImageFormat.PNG:
                    {
                        EncoderParameters encParams = new EncoderParameters(1);
                        // The quality value reaches the encoder unchanged; nothing here checks it
                        // against the 1 to 100 range.
                        EncoderParameter encParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                        encParams.Param[0] = encParam;
                        String mimeType = "";
                        switch (format)
                        {
                            case BrImageFormat.JPEG:
                                mimeType = "image/jpeg";
                                break;
                            case BrImageFormat.PNG:
                                mimeType = "image/png";
                                break;
                        }
                        // GetEncoderInfo returns null when no installed encoder has this MIME
                        // type.
                        var encInfo = GetEncoderInfo(mimeType);
                        _bitmap.Save(file.GetAbsolutePath(), encInfo, encParams);
                        return;
                    }
                case BrImageFormat.BMP:
                    exportFormat = ImageFormat.Bmp;
                    break;
                case BrImageFormat.TIFF:
                    exportFormat = ImageFormat.Tiff;
                    break;
                default:
                    throw new ArgumentException(String.Format("{0} is not supported.", format.ToString()));
            }
            _bitmap.Save(file.GetAbsolutePath(), exportFormat);
        }

        /// <summary>
        /// Scans the installed GDI+ encoders in order and returns the first whose MimeType is an
        /// exact, case-sensitive match, or null when none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mineType)
        {
            var encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo encoder in encoders)
            {
                if (encoder.MimeType == mineType)
                {
                    return encoder;
                }
            }
            return null;
        }

        /// <summary>
        /// Performs the same scan as the MIME-type overload, but matches on the format GUID
        /// instead.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(ImageFormat f)
        {
            var encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo encoder in encoders)
            {
                if (encoder.FormatID == f.Guid)
                {
                    return encoder;
                }
            }
            return null;
        }

        /// <summary>
        /// Get the index by color format.
        /// </summary>
        /// <param name="format">Color format</param>
        /// <param name="indexR">The index of R(Red) bit on the color format.</param>
        /// <param name="indexG">The index of G(Green) bit on the color format.</param>
        /// <param name="indexB">The index of B(Blue) bit on the color format.</param>
        /// <param name="indexA">The index of A(Alpha) bit on the color format.</param>
        private static void ConvertColorFormatToQuantumIndex(BrPixels.BrColorFormat format, ref int indexR, ref int indexG, ref int indexB, ref int indexA)
        {
            // The defaults give the A, R, G, B order. They stay in place for ARGB8888 and for any
            // format not listed. For the three-byte formats, indexA is still set to 3 even though
            // those formats have no alpha byte.
            indexA = 0;
            indexR = 1;
            indexG = 2;
            indexB = 3;
            switch (format)
            {
                case BrPixels.BrColorFormat.ABGR8888:
                    indexA = 0;
                    indexB = 1;
                    indexG = 2;
                    indexR = 3;
                    break;

                case BrPixels.BrColorFormat.RGBA8888:
                case BrPixels.BrColorFormat.RGB888:
                    indexR = 0;
                    indexG = 1;
                    indexB = 2;
                    indexA = 3;
                    break;

                case BrPixels.BrColorFormat.BGRA8888:
                case BrPixels.BrColorFormat.BGR888:
                    indexB = 0;
                    indexG = 1;
                    indexR = 2;
                    indexA = 3;
                    break;

                case BrPixels.BrColorFormat.ARGB8888:
                    break;
                default:
                    break;
            }
        }
    }
}
