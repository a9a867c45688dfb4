/*
 * Wraps a System.Drawing Bitmap as an IBrImage. It draws other images onto it through affine and
 * color matrices, extracts its pixels into BrPixels buffers in several channel orders, gray and
 * 1-bit forms, converts it to 8-bit gray, applies contrast and brightness in place, and saves it
 * to a file. The single shared state is _bitmap, which Replace swaps and Dispose releases. Pixel
 * access follows one pattern: LockBits, look up each channel's byte offset with
 * GetNativeColorIndexes, copy or convert into a managed array, then UnlockBits in a finally block.
 * Wherever alpha is dropped, transparent pixels are composited over white
 * (BackGroundGrayscaleColor).
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using Norvirex.IO;

namespace Norvirex.Imaging {
    /// <summary>
    /// <see cref="IBrImage"/> for .NET 4.5 .NET standard.
    /// </summary>
    internal class Net45BrImage : IBrImage {

        // The background color of transparent area. The grayscale value of 255 (= white).
        private const byte BackGroundGrayscaleColor = 255;

        // A image of .NET 4.5 or .NET standard.
        private Bitmap _bitmap;

        /// <summary>
        /// Create an instance of <see cref="IBrImage"/> for .NET 4.5 .NET standard.
        /// </summary>
        internal Net45BrImage(Bitmap bitmap) {
            // The bitmap is stored as given, not copied; this instance then owns it, since Dispose
            // and Replace both dispose it.
            _bitmap = bitmap;
        }

        /// <summary>
        /// It gets the height of image.
        /// </summary>
        public int Height { get { return _bitmap.Height; } }

        /// <summary>
        /// It gets the width of image.
        /// </summary>
        public int Width { get { return _bitmap.Width; } }
        

        /// <summary>
        /// It releases the resources which this class uses.
        /// </summary>
        public void Dispose() {
            // Disposing the wrapper releases the GDI+ bitmap; any reference obtained earlier from
            // GetNativeImageObject becomes unusable afterwards.
            _bitmap.Dispose();
        }
        
        /// <summary>
        /// Draw other image with a specified <see cref="BrAffineMatrix"/>.
        /// </summary>
        /// <param name="drawnImage">A image which you want to draw. </param>
        /// <param name="affineMatrix">A <see cref="BrAffineMatrix"/> which represents the new connection between axis.</param>
        /// <param name="clipRect">A <see cref="BrRectangle"/> which represents drawn area. If not specified or is null, all area are drawn.</param>
        /// <param name="colorMatrix">A <see cref="BrColorMatrix"/> used when drawing. <see cref="BrColorMatrix"/>.</param>
        public void DrawTransformedImage(IBrImage drawnImage, BrAffineMatrix affineMatrix, BrRectangle clipRect = null, BrColorMatrix colorMatrix = null) {
            // The source is cast straight to Bitmap, so drawnImage must be an implementation whose
            // native object is a System.Drawing Bitmap, such as this class; otherwise the cast
            // throws InvalidCastException.
            Bitmap bitmap2 = (Bitmap)drawnImage.GetNativeImageObject();

            // The whole source is drawn at its own pixel size with its top-left at the world
            // origin; placement, scaling and rotation come only from the affine matrix.
            Rectangle drawRect = new Rectangle(0, 0, bitmap2.Width, bitmap2.Height);

            using (Graphics g = Graphics.FromImage(_bitmap)) {
                // The six values map onto the GDI+ matrix as m11=A, m12=B, m21=C, m22=D, dx=Tx,
                // dy=Ty, so source point (x, y) lands at (x*A + y*C + Tx, x*B + y*D + Ty) on this
                // bitmap. Example: A=D=0.5, B=C=0, Tx=10, Ty=0 maps source (100, 40) to (60, 20).
                System.Drawing.Drawing2D.Matrix _m = new System.Drawing.Drawing2D.Matrix(affineMatrix.A, affineMatrix.B, affineMatrix.C, affineMatrix.D, affineMatrix.Tx, affineMatrix.Ty);

                // Setting the clip before MultiplyTransform keeps clipRect in this bitmap's own
                // pixel coordinates rather than in the transformed space; with no clipRect the
                // whole bitmap can be painted.
                if (clipRect != null) {
                    g.Clip = new Region(new Rectangle(clipRect.X, clipRect.Y, clipRect.Width, clipRect.Height));
                }

                // The Graphics is new, so its transform starts as identity and the composed result
                // equals the given matrix.
                g.MultiplyTransform(_m);

                if (colorMatrix != null) {
                    // GDI+ multiplies a row vector [R G B A 1] by this 5x5 matrix, so column k
                    // yields output channel k: output red is VectorR[0]*R + VectorR[1]*G +
                    // VectorR[2]*B + VectorR[3]*A + VectorR[4], and likewise for VectorG, VectorB
                    // and VectorA. The last column [0,0,0,0,1] keeps the homogeneous term, and
                    // each vector needs at least five elements.
                    ColorMatrix cm = new ColorMatrix(new float[][]{
                        new float[]{colorMatrix.VectorR[0],colorMatrix.VectorG[0],colorMatrix.VectorB[0],colorMatrix.VectorA[0],0},
                        new float[]{colorMatrix.VectorR[1],colorMatrix.VectorG[1],colorMatrix.VectorB[1],colorMatrix.VectorA[1],0},
                        new float[]{colorMatrix.VectorR[2],colorMatrix.VectorG[2],colorMatrix.VectorB[2],colorMatrix.VectorA[2],0},
                        new float[]{colorMatrix.VectorR[3],colorMatrix.VectorG[3],colorMatrix.VectorB[3],colorMatrix.VectorA[3],0},
                        new float[]{colorMatrix.VectorR[4],colorMatrix.VectorG[4],colorMatrix.VectorB[4],colorMatrix.VectorA[4],1},
                    });

                    var im = new ImageAttributes();
                    im.SetColorMatrix(cm);

                    // The source rectangle (0, 0, width, height) in pixels selects the whole
                    // source, so the color matrix applies to every pixel drawn.
                    g.DrawImage(bitmap2, drawRect, 0, 0, drawRect.Width, drawRect.Height, GraphicsUnit.Pixel, im);

                } else {
                    // Without a color matrix, the plain overload draws the source at drawRect
                    // under the same transform and clip.
                    g.DrawImage(bitmap2, drawRect);
                }

            }

        }

        /// <summary>
        /// Retrieves the native image data.
        /// </summary>
        /// <returns>Native image.(For example, .NET4.5: <see cref="System.Drawing.Bitmap"/>; UWP: <see cref="SoftwareBitmap"/>)</returns>
        public object GetNativeImageObject() {
            // Returns the live bitmap, not a copy, so changes made through it show up in this
            // image, and it stops being valid after Dispose or Replace.
            return _bitmap;
        }

        /// <summary>
        /// Gets pixels.
        /// </summary>
        /// <param name="format">Color format</param>
        /// <returns>Color pixels.</returns>
        public BrPixels GetPixels(BrPixels.BrColorFormat format = BrPixels.BrColorFormat.ARGB8888) {

            // Width and height are read once; the destination buffer sizes and strides below are
            // derived from them.
            int width =  this.Width;
            int height = this.Height;

            // dstIndex gives, for the requested format, the byte offset of each channel within one
            // output pixel; the loops write each channel at these offsets.
            BrPixels.BrQuantumIndex dstIndex = BrPixels.QuantumIndex(format);
            int dstIndexA = dstIndex.A;
            int dstIndexR = dstIndex.R;
            int dstIndexG = dstIndex.G;
            int dstIndexB = dstIndex.B;

            int srcIndexA;
            int srcIndexR;
            int srcIndexG;
            int srcIndexB;

            PixelFormat targetFormat;
            // Declared outside the switch so the outer finally can unlock whichever lock a branch
            // took, including when a branch returns or throws.
            BitmapData targetBmpData = null;
            try {

                // Formats fall into four groups: the 32-bit orders copy channels, the 24-bit
                // orders drop alpha, the gray formats mix channels into one byte, and the 1-bit
                // formats threshold; any other format reaches default and throws
                // NotSupportedException.
                switch (format) {
                    case BrPixels.BrColorFormat.ARGB8888:
                    case BrPixels.BrColorFormat.BGRA8888:
                    case BrPixels.BrColorFormat.RGBA8888:
                    case BrPixels.BrColorFormat.ABGR8888: {

                        // Locking with Format32bppArgb has GDI+ present the pixels as 32-bit ARGB
                        // even when the bitmap is stored in another format, so the loop can always
                        // step 4 bytes per pixel.
                        targetFormat = PixelFormat.Format32bppArgb;
                        targetBmpData = _bitmap.LockBits(
                            new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                            ImageLockMode.ReadOnly, targetFormat);

                        // The srcIndex values are the byte offsets of A, R, G and B within a
                        // locked 32-bit pixel on this machine; on little-endian they are 3, 2, 1
                        // and 0.
                        GetNativeColorIndexes(targetFormat, out srcIndexA, out srcIndexR, out srcIndexG, out srcIndexB);

                        unsafe {
                            byte* p = (byte*)(void*)targetBmpData.Scan0;
                            var stride = targetBmpData.Stride;
                            // The output reuses the locked stride, so row y starts at y*stride in
                            // both buffers and one offset j addresses the same pixel in each.
                            var colors = new byte[height * stride];

                            int j, basej;
                            for (int y = 0; y < height; y++) {
                                basej = y * stride;
                                for (int x = 0; x < width; x++) {
                                    // Each pixel occupies 4 bytes at the same offset j in source
                                    // and destination; only the order of its four channel bytes
                                    // changes.
                                    j = basej + x * 4;
                                    colors[j + dstIndexA] = p[j + srcIndexA];
                                    colors[j + dstIndexR] = p[j + srcIndexR];
                                    colors[j + dstIndexG] = p[j + srcIndexG];
                                    colors[j + dstIndexB] = p[j + srcIndexB];
                                }
                            }
                            return new BrPixels(colors, width, height, stride, format);

                        }
                    }
                    case BrPixels.BrColorFormat.RGB888:
                    case BrPixels.BrColorFormat.BGR888: {

                        // Output rows are padded to a multiple of 4 bytes, as in a 24-bit GDI+
                        // bitmap: width 10 gives 30 bytes of pixels padded to 32.
                        var stride = GetStride(width, PixelFormat.Format24bppRgb);

                        // The branch is chosen from the bitmap's stored format; only 32-bit ARGB
                        // and 24-bit RGB are handled, and any other stored format throws
                        // NotImplementedException.
                        if (this._bitmap.PixelFormat == PixelFormat.Format32bppArgb) {

                            targetFormat = PixelFormat.Format32bppArgb;
                            targetBmpData = _bitmap.LockBits(
                                new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                                ImageLockMode.ReadOnly, targetFormat);

                            GetNativeColorIndexes(targetFormat, out srcIndexA, out srcIndexR, out srcIndexG, out srcIndexB);

                            unsafe {
                                byte* p = (byte*)(void*)targetBmpData.Scan0;
                                var srcStride = targetBmpData.Stride;
                                var dstColors = new byte[height * stride];
                                int i, basei, j, basej;
                                byte a;
                                for (int y = 0; y < height; y++) {
                                    // Source rows use the locked 32-bit stride and destination
                                    // rows the padded 24-bit stride, so the two offsets are
                                    // tracked separately: source pixels step 4 bytes, destination
                                    // pixels 3.
                                    basei = y * srcStride;
                                    basej = y * stride;

                                    for (int x = 0; x < width; x++) {
                                        i = basei + x * 4;
                                        j = basej + x * 3;
                                        // Alpha is dropped by compositing each channel over white:
                                        // out = (c*a + 255*(255-a))/255. Example: c=0 with a=128
                                        // gives (0 + 255*127)/255 = 127; a=255 keeps c unchanged;
                                        // a=0 gives 255.
                                        a = p[i + srcIndexA];

                                        dstColors[j + dstIndexR] = (byte)(((p[i + srcIndexR]) * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);  // 255of BackGroundGrayscaleColor is in grayscale.
                                        dstColors[j + dstIndexG] = (byte)(((p[i + srcIndexG]) * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);  // 255of BackGroundGrayscaleColor is in grayscale.
                                        dstColors[j + dstIndexB] = (byte)(((p[i + srcIndexB]) * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);  // 255of BackGroundGrayscaleColor is in grayscale.
                                    }
                                }
                                return new BrPixels(dstColors, width, height, stride, format);
                            }

                        } else if (this._bitmap.PixelFormat == PixelFormat.Format24bppRgb) {

                            // A stored 24-bit bitmap is locked in its own format, so no conversion
                            // happens and there is no alpha to composite.
                            targetFormat = PixelFormat.Format24bppRgb;
                            targetBmpData = _bitmap.LockBits(
                                new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                                ImageLockMode.ReadOnly, targetFormat);

                            GetNativeColorIndexes(targetFormat, out srcIndexA, out srcIndexR, out srcIndexG, out srcIndexB);

                            unsafe {
                                byte* p = (byte*)(void*)targetBmpData.Scan0;
                                var srcStride = targetBmpData.Stride;
                                // The destination uses the padded stride computed above, so its
                                // length is height times that stride.
                                var dstColors = new byte[height * stride];

                                int i, basei, j, basej;
                                for (int y = 0; y < targetBmpData.Height; y++) {
                                    basei = y * srcStride;
                                    basej = y * stride;
                                    for (int x = 0; x < targetBmpData.Width; x++) {
                                        i = basei + x * 3;
                                        j = basej + x * 3;

                                        dstColors[j + dstIndexR] = p[j + srcIndexR];
                                        dstColors[j + dstIndexG] = p[j + srcIndexG];
                                        dstColors[j + dstIndexB] = p[j + srcIndexB];
                                    }
                                }
                                return new BrPixels(dstColors, width, height, stride, format);
                            }

                        } else {
                            throw new NotImplementedException(string.Format("Unknown {0}: {1}", nameof(BitmapData.PixelFormat), _bitmap.PixelFormat));
                        }
                    }
                    // Gray8 output has one byte per pixel with rows packed tightly, its stride
                    // equal to width, unlike Gray8withPadding.
                    case BrPixels.BrColorFormat.Gray8: {

                        PixelFormat srcPixelFormat;

                        // A 32-bit ARGB bitmap keeps its alpha and is composited over white first;
                        // every other stored format is locked as 24-bit RGB, letting GDI+ convert
                        // it and drop any alpha.
                        if (this._bitmap.PixelFormat == PixelFormat.Format32bppArgb) {
                            targetFormat = PixelFormat.Format32bppArgb;
                            srcPixelFormat = PixelFormat.Format32bppArgb;

                            targetBmpData = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height), ImageLockMode.ReadOnly, targetFormat);
                            GetNativeColorIndexes(srcPixelFormat, out srcIndexA, out srcIndexR, out srcIndexG, out srcIndexB);

                            unsafe {
                                var p = (byte*)(void*)targetBmpData.Scan0;
                                var stride = targetBmpData.Stride;

                                // width*height bytes, since gray output rows carry no padding.
                                var graycolors = new byte[width * height];

                                double graycolor;
                                byte a;
                                byte rcolor, gcolor, bcolor;
                                int i, basej;
                                for (int y = 0; y < targetBmpData.Height; y++) {
                                    i = y * stride;
                                    // basej indexes the unpadded output row while i indexes the
                                    // padded source row.
                                    basej = y * width;
                                    for (int x = 0; x < targetBmpData.Width; x++) {
                                        var j = i + x * 4;

                                        a = p[j + srcIndexA];
                                        // Each channel is composited over white before weighting,
                                        // so a fully transparent pixel becomes gray 255.
                                        rcolor = (byte)((p[j + srcIndexR] * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);  // 255of BackGroundGrayscaleColor is in grayscale.
                                        gcolor = (byte)((p[j + srcIndexG] * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);  // 255of BackGroundGrayscaleColor is in grayscale.
                                        bcolor = (byte)((p[j + srcIndexB] * a + BackGroundGrayscaleColor * (255 - a)) / 255.0);  // 255of BackGroundGrayscaleColor is in grayscale.

                                        // The luminance weights 0.3, 0.59 and 0.11 add up to 1, so
                                        // the result stays within 0 to 255, and the cast
                                        // truncates. Example: pure red (255, 0, 0) gives 76.5,
                                        // stored as 76.
                                        graycolor = rcolor * 0.3 + gcolor * 0.59 + bcolor * 0.11;

                                        graycolors[basej + x] = (byte)graycolor;

                                    }
                                }
                                return new BrPixels(graycolors, width, height, width, format);
                            }
                        } else {

                            // Any stored format other than 32-bit ARGB is converted by LockBits to
                            // 24-bit RGB here.
                            targetFormat = PixelFormat.Format24bppRgb;
                            srcPixelFormat = PixelFormat.Format24bppRgb;
                            
                            targetBmpData = _bitmap.LockBits(new Rectangle(0, 0, _bitmap.Width, _bitmap.Height), ImageLockMode.ReadOnly, targetFormat);
                            GetNativeColorIndexes(srcPixelFormat, out srcIndexA, out srcIndexR, out srcIndexG, out srcIndexB);

                            unsafe {
                                byte* p = (byte*)(void*)targetBmpData.Scan0;
                                var stride = targetBmpData.Stride;

                                var graycolors = new byte[width * height];

                                byte rcolor, gcolor, bcolor;
                                double graycolor;
                                int i, basej;
                                for (int y = 0; y < targetBmpData.Height; y++) {
                                    i = y * stride;
                                    basej = y * width;
                                    for (int x = 0; x < targetBmpData.Width; x++) {
                                        var j = i + x * 3;

                                        rcolor = p[j + srcIndexR];
                                        gcolor = p[j + srcIndexG];
                                        bcolor = p[j + srcIndexB];

                                        // Uses the same weights as the 32-bit branch, with no
                                        // alpha step because a 24-bit lock has none.
                                        graycolor = rcolor * 0.3 + gcolor * 0.59 + bcolor * 0.11;

                                        graycolors[basej + x] = (byte)graycolor;
                                    }
                                }
                                return new BrPixels(graycolors, width, height, width, format);                                
                            }
                        }
                    }
                    // Unlike Gray8, this format is produced only from a bitmap already stored as
                    // 24-bit RGB, and its output rows are padded to a multiple of 4 bytes.
                    case BrPixels.BrColorFormat.Gray8withPadding: {

                        if (this._bitmap.PixelFormat != PixelFormat.Format24bppRgb) {
                            throw new NotSupportedException(
                                string.Format(
                                    "It is not supported for {0} to get pixels from {1}.",
                                    format.ToString(), this._bitmap.PixelFormat));
                        }

                        var targetPixelFormat = PixelFormat.Format24bppRgb;
                        targetBmpData = _bitmap.LockBits(
                            new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                            ImageLockMode.ReadOnly, targetPixelFormat);
                        GetNativeColorIndexes(targetPixelFormat, out srcIndexA, out srcIndexR, out srcIndexG, out srcIndexB);

                        unsafe {
                            byte* p = (byte*)(void*)targetBmpData.Scan0;
                            var srcStride = targetBmpData.Stride;
                            // The 8-bit stride rounds width up to a multiple of 4: width 10 gives
                            // 12, so each row ends in 2 padding bytes left at 0.
                            var stride = GetStride(width, PixelFormat.Format8bppIndexed);
                            var grayColors = new byte[stride * (height)];

                            int baseScrI, baseDstI;
                            int srcI, dstI;
                            byte rcolor, gcolor, bcolor;
                            double graycolor;
                            for (int y = 0; y < targetBmpData.Height; y++) {
                                baseScrI = y * srcStride;
                                baseDstI = y * stride;
                                for (int x = 0; x < targetBmpData.Width; x++) {
                                    // Source pixels step 3 bytes within the padded 24-bit source
                                    // row; destination pixels step 1 byte within the padded gray
                                    // row.
                                    srcI = baseScrI + x * 3;
                                    dstI = baseDstI + x;

                                    rcolor = p[srcI + srcIndexR];
                                    gcolor = p[srcI + srcIndexG];
                                    bcolor = p[srcI + srcIndexB];

                                    graycolor = rcolor * 0.3 + gcolor * 0.59 + bcolor * 0.11;

                                    grayColors[dstI] = (byte)graycolor;
                                }
                            }

                            // The BrPixels stride passed here is the padded stride used to fill
                            // the buffer.
                            return new BrPixels(grayColors, width, height, stride, format); 
                        }
                    }
                    // Both 1-bit formats pack 8 pixels per byte; they differ only in which pixels
                    // get their bit set.
                    case BrPixels.BrColorFormat.BW1:
                    case BrPixels.BrColorFormat.WB1: {

                        // Only bitmaps already stored as 24-bit RGB are accepted, so the locked
                        // bytes read below are the stored data without conversion.
                        if (this._bitmap.PixelFormat != PixelFormat.Format24bppRgb) {
                            throw new NotSupportedException(
                                string.Format(
                                    "It is not supported for {0} to get pixels from {1}.",
                                    format.ToString(), this._bitmap.PixelFormat));
                        }

                        // With a threshold of 128, limit becomes 256, which is compared against
                        // the sum of a pixel's strongest and weakest channels.
                        int minThreshold = 128;

                        targetBmpData =
                            _bitmap.LockBits(
                            new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                            ImageLockMode.ReadOnly,
                            PixelFormat.Format24bppRgb);

                        //Get the pointer for the current BitmapData row
                        var BmpDataScan0p = targetBmpData.Scan0;
                        //Get the pixel extent of the current BitmapData row
                        var nextScanLength = targetBmpData.Stride;
                        // The locked buffer is copied into a managed array so the loop can index
                        // it without pointers; Math.Abs keeps the byte count positive whatever the
                        // sign of the stride.
                        var targetARGBDataLength = Math.Abs(nextScanLength) * targetBmpData.Height;
                        //Create a managed byte array to read the data into
                        var ARGBData = new byte[targetARGBDataLength];
                        //and copy the targetBmpData into a managed byte array
                        System.Runtime.InteropServices.Marshal.Copy(BmpDataScan0p, ARGBData, 0, targetARGBDataLength);

                        // The temporary 1-bit bitmap supplies the width, height and row stride
                        // GDI+ uses for a 1-bit image of this size; the bits themselves are
                        // gathered in a managed array, and the bitmap is disposed when the block
                        // ends.
                        using (var monoImage = new Bitmap(_bitmap.Width, _bitmap.Height, PixelFormat.Format1bppIndexed)) {

                            BitmapData monoData = null;
                            try {

                                monoData = monoImage.LockBits(
                                new Rectangle(0, 0, monoImage.Width, monoImage.Height),
                                ImageLockMode.WriteOnly, monoImage.PixelFormat);

                                int monoImageLength = monoData.Width;
                                var monoTargetRows = monoData.Height;
                                var monoTargetNextScanLength = monoData.Stride;
                                // The managed array starts all zero, so a pixel whose bit is never
                                // set reads as 0.
                                var monoScanData = new byte[monoData.Stride * monoData.Height];

                                var limit = minThreshold * 2;

                                for (int row = 0; row < monoTargetRows; row++) {
                                    // Pixel i of a row goes into byte i>>3 under mask 128>>(i&7),
                                    // most significant bit first: pixel 10 lands in byte 1 with
                                    // mask 32, and pixel 0 in the top bit of byte 0.
                                    for (int i = 0; i < monoImageLength; i++) {

                                        // 24bppRgb is assumed
                                        var baseARGBValueIndex = 3 * i + nextScanLength * row;

                                        // Offsets 0, 1 and 2 hold blue, green and red, the
                                        // in-memory order of a 24-bit GDI+ pixel on little-endian
                                        // machines.
                                        var blue = ARGBData[baseARGBValueIndex];
                                        var green = ARGBData[baseARGBValueIndex + 1];
                                        var red = ARGBData[baseARGBValueIndex + 2];


                                        // maxcolor + mincolor measures lightness from the
                                        // strongest and weakest channels: white (255,255,255)
                                        // gives 510, black gives 0, and mid gray (128,128,128)
                                        // gives exactly 256.
                                        var maxcolor = blue > green ? blue : green;
                                        maxcolor = maxcolor > red ? maxcolor : red;

                                        var mincolor = blue < green ? blue : green;
                                        mincolor = mincolor < red ? mincolor : red;

                                        //white point is set as differential two color components and sum of strong two 
                                        // color componets with 8bit - 2bit(just 4)
                                        // because 8 bit images with weak color were observed.
                                        switch (format) {
                                            // BW1 leaves light pixels at 0 and sets the bit for
                                            // the rest: (200,200,200) sums to 400, above 256, so
                                            // it is skipped; (50,60,70) sums to 120 and is set. A
                                            // sum of exactly 256 is also set.
                                            case BrPixels.BrColorFormat.BW1: {
                                                    // color is tested whether it is white or not.
                                                    // In considering mist document images that white nearly equals black,
                                                    // white is white when sum of two strong colors is less than threshold
                                                    if (maxcolor + mincolor > limit) {
                                                        continue;
                                                    }
                                                }
                                                break;
                                            // WB1 does the reverse: pixels whose sum is below 256
                                            // are skipped and stay 0, and lighter ones get their
                                            // bit set; a sum of exactly 256 is set here too, so
                                            // mid gray is 1 in both formats.
                                            case BrPixels.BrColorFormat.WB1: {
                                                    // color is tested whether it is white or not.
                                                    // In considering mist document images that white nearly equals black,
                                                    // white is white when sum of two strong colors is more than threshold
                                                    if (maxcolor + mincolor < limit) {
                                                        continue;
                                                    }
                                                }
                                                break;
                                        }

                                        //The position where the pixel value is derived is seted.
                                        //final scanline, or matrix + Image Line + byte number 1,
                                        //it is the position of the relevant byte.
                                        int monoIndex = (i >> 3) + monoTargetNextScanLength * row;    

                                        //8bytes, or 1, we set the pixel values using a flag.
                                        //1 Pixel 8 is represented by a pixel.
                                        monoScanData[monoIndex] |= (byte)(128 >> (i & 0x7));

                                    }

                                }

                                // The returned stride is the 1-bit bitmap's stride, so each row
                                // spans monoTargetNextScanLength bytes even though only
                                // (width+7)/8 of them carry pixels.
                                return new BrPixels(monoScanData, width, height, monoTargetNextScanLength, format);

                            } finally {
                                // monoImage is unlocked here before the using block disposes it;
                                // the outer finally separately unlocks _bitmap.
                                if (monoData != null) {
                                    monoImage.UnlockBits(monoData);
                                }
                            }
                        }
                    }                    
                    // An unlisted format throws before any lock is taken, so the finally finds
                    // targetBmpData still null.
                    default:
                        throw new NotSupportedException(string.Format("It is not supported for {0} to get pixels.", format.ToString()));
                }

            } finally {
                // Every branch returns or throws from inside the try, so this is the single place
                // where _bitmap's lock is released.
                if(targetBmpData != null) {
                    this._bitmap.UnlockBits(targetBmpData);
                }
            }
        }

        /// <summary>
        /// Computes the byte length of one padded row for the formats GetPixels uses; 24-bit and
        /// 8-bit rows are rounded up to a multiple of 4 bytes.
        /// </summary>
        private int GetStride(int width, PixelFormat pixelFormat) {

            switch (pixelFormat) {
                case PixelFormat.Format24bppRgb: {
                        // x is the overshoot past a 4-byte boundary: width 10 gives 30 bytes, x =
                        // 2, stride 32; width 4 gives 12 bytes, x = 0, stride 12.
                        var x = width * 3 % 4;
                        return width * 3 + (x == 0 ? 0 : 4 - x);
                    }
                case PixelFormat.Format8bppIndexed: {
                        // Counts whole 4-byte words, adding one for a partial word: width 10 gives
                        // x=2, y=1, stride 12; width 8 gives 8.
                        var x = width / 4;
                        var y = (width % 4 == 0) ? 0 : 1;
                        return (x + y) * 4;
                    }
                case PixelFormat.Format32bppArgb: {
                        // 32-bit rows are already a multiple of 4 bytes, so no padding is added.
                        return width * 4;
                    }
                default:
                    // Any other format throws NotImplementedException.
                    throw new NotImplementedException(string.Format("Unknown {0}: {1}", nameof(BitmapData.PixelFormat), pixelFormat));
            }

        }

        /// <summary>
        /// Create 8bit gray-scale image pixels.
        /// </summary>
        /// <returns>Gray-scale image pixels.</returns>
        public BrPixels CreateGray8Pixels() {

            // The bitmap is always locked as 32-bit ARGB, so GDI+ converts other stored formats
            // and gray is computed from a uniform 4-byte layout.
            PixelFormat targetFormat = PixelFormat.Format32bppArgb;

            var bmData = _bitmap.LockBits(
                new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                ImageLockMode.ReadOnly, targetFormat);

            int srcIndexA, srcIndexR, srcIndexG, srcIndexB;
            GetNativeColorIndexes(targetFormat, out srcIndexA, out srcIndexR, out srcIndexG, out srcIndexB);

            // Marshal.ReadByte reads through the IntPtr with byte offsets, so this method needs no
            // unsafe block.
            var p = bmData.Scan0;
            int j;
            double alpha;
            byte rcolor, gcolor, bcolor;
            double graycolor;
            // One output byte per pixel with no padding; index i counts pixels across the whole
            // image.
            var gray8Bytes = new byte[bmData.Height * (bmData.Width)];
            for (int i = 0; i < gray8Bytes.Length; i++) {
                // The source offset is i*4, treating the locked data as one continuous run of
                // 4-byte pixels, as in the 32-bit layout where each row is width*4 bytes.
                j = i * 4;

                // Alpha is scaled to 0..1 so it can blend the gray value with the white
                // background.
                alpha = System.Runtime.InteropServices.Marshal.ReadByte(p, j + srcIndexA) / 255.0;

                rcolor = System.Runtime.InteropServices.Marshal.ReadByte(p, j + srcIndexR);
                gcolor = System.Runtime.InteropServices.Marshal.ReadByte(p, j + srcIndexG);
                bcolor = System.Runtime.InteropServices.Marshal.ReadByte(p, j + srcIndexB);

                // Unlike GetPixels for Gray8, gray is computed first and then composited over
                // white. Example: black at alpha 0.5 gives 0*0.5 + 255*0.5 = 127.5, which
                // DoubleToByte truncates to 127.
                graycolor = rcolor * 0.3 + gcolor * 0.59 + bcolor * 0.11;

                gray8Bytes[i] = DoubleToByte(graycolor * alpha + BackGroundGrayscaleColor * (1.0 - alpha));   // 255of BackGroundGrayscaleColor is in grayscale.
            }
            // The lock is released before the BrPixels is built; bmData is a managed object, so
            // its Width and Height are still read afterwards.
            this._bitmap.UnlockBits(bmData);


            return new BrPixels(gray8Bytes, bmData.Width, bmData.Height, bmData.Width, BrPixels.BrColorFormat.Gray8);
        }

        /// <summary>
        /// Convert byte from double value. Values of 255 or more become 255.
        /// </summary>
        /// <param name="val">a double value which you want to convert to byte.</param>
        /// <returns>A byte.</returns>
        private byte DoubleToByte(double val) {
            // Values below 255 are truncated and 255 or more becomes 255: 254.9 gives 254, 300
            // gives 255.
            if (val < BackGroundGrayscaleColor) {
                return (byte)val;
            } else {
                return BackGroundGrayscaleColor;
            }
        }

        /// <summary>
        /// Replace inner image bitmap with other image bitmap. Old image bitmap is disposed.
        /// </summary>
        /// <param name="newImage">A image bitmap.</param>
        public void Replace(IBrImage newImage) {

            // The current bitmap is disposed first; this instance then holds newImage's native
            // object, so if that is newImage's own Bitmap, disposing either wrapper releases it
            // for both.
            _bitmap.Dispose();
            // The cast requires newImage's native object to be a System.Drawing Bitmap.
            _bitmap = (Bitmap)newImage.GetNativeImageObject();

        }

        /// <summary>
        /// Apply contrast and brightness values for <see cref="BrColorEffect"/>.
        /// </summary>
        /// <param name="effect">A <see cref="BrColorEffect"/>.</param>
        public void ApplyColorEffect(BrColorEffect effect) {

            // Only 32-bit ARGB and 24-bit RGB bitmaps are changed; for any other stored format the
            // method returns without doing anything.
            PixelFormat pixelformat = _bitmap.PixelFormat;

            if (pixelformat == PixelFormat.Format32bppArgb ||
                pixelformat == PixelFormat.Format24bppRgb) {

                BitmapData bmpData = null;
                try {
                    // The ReadWrite lock is also read from below; the loop depends on the lock
                    // exposing the existing pixel values.
                    bmpData = _bitmap.LockBits(
                        new Rectangle(0, 0, _bitmap.Width, _bitmap.Height),
                        ImageLockMode.ReadWrite, pixelformat);


                    int srcIndexA;
                    int srcIndexR;
                    int srcIndexG;
                    int srcIndexB;
                    GetNativeColorIndexes(pixelformat, out srcIndexA, out srcIndexR, out srcIndexG, out srcIndexB);

                    // A zero value turns its step off, so Contrast 0 and Brightness 0 leave the
                    // channel values as they are, though the pixels are still locked and written
                    // back.
                    bool isContrast = effect.Contrast != 0;
                    bool isBrightness = effect.Brightness != 0;

                    // Brightness maps linearly to an offset where 50 gives 127 and -25 gives -63
                    // after truncation toward zero.
                    int brightnessOffset = (int)(127 * (float)effect.Brightness / 50f);
                    // Contrast c gives a factor of (1 + |c|/50) squared when positive and its
                    // reciprocal when negative: c=50 gives 4, c=25 gives 2.25, c=-50 gives 0.25.
                    float contrastOffset = 1 + Math.Abs(((float)effect.Contrast) / 50f);
                    if (effect.Contrast > 0) {
                        contrastOffset = contrastOffset * contrastOffset;
                    } else if (effect.Contrast < 0) {
                        contrastOffset = 1 / (contrastOffset * contrastOffset);
                    }                    

                    int stride = bmpData.Stride;
                    int width = bmpData.Width;
                    // dataWidth serves as bytes per pixel: for 32-bit pixels stride/width is 4;
                    // for a 24-bit bitmap 10 pixels wide, stride 32 divided by 10 gives 3.
                    int dataWidth = stride / width;
                    int height = bmpData.Height;

                    unsafe {
                        byte* p = (byte*)(void*)bmpData.Scan0;
                        for (int i = 0; i < height; i++) {
                            for (int j = 0; j < width; j++) {
                                // k is the first byte of pixel j in row i; alpha is neither read
                                // nor written, so transparency is kept.
                                int k = (i * stride) + j * dataWidth;

                                int r = p[k + srcIndexR];
                                int g = p[k + srcIndexG];
                                int b = p[k + srcIndexB];

                                if (isContrast) {
                                    // Contrast scales each channel's distance from mid gray 0.5.
                                    // Example with factor 4: 200 becomes 200/255 = 0.784, minus
                                    // 0.5 gives 0.284, times 4 gives 1.137, plus 0.5 gives 1.637,
                                    // times 255 gives 417, later clamped to 255.
                                    float _r_tmp = r / 255f;
                                    float _g_tmp = g / 255f;
                                    float _b_tmp = b / 255f;

                                    // Adjust between 0 to 1 interval 
                                    _r_tmp -= 0.5f;
                                    _g_tmp -= 0.5f;
                                    _b_tmp -= 0.5f;

                                    // Boost contrast
                                    _r_tmp *= contrastOffset;
                                    _g_tmp *= contrastOffset;
                                    _b_tmp *= contrastOffset;

                                    _r_tmp += 0.5f;
                                    _g_tmp += 0.5f;
                                    _b_tmp += 0.5f;

                                    _r_tmp *= 255f;
                                    _g_tmp *= 255f;
                                    _b_tmp *= 255f;

                                    // The cast truncates toward zero, then each channel is clamped
                                    // to 0..255 so the byte store below cannot wrap.
                                    r = (int)_r_tmp;
                                    g = (int)_g_tmp;
                                    b = (int)_b_tmp;

                                    if (r < 0) {
                                        r = 0;
                                    } else if (r > 255) {
                                        r = 255;
                                    }

                                    if (g < 0) {
                                        g = 0;
                                    } else if (g > 255) {
                                        g = 255;
                                    }

                                    if (b < 0) {
                                        b = 0;
                                    } else if (b > 255) {
                                        b = 255;
                                    }
                                }

                                // Brightness is applied after contrast and then clamped again.
                                // Example: 240 with offset 127 gives 367, clamped to 255; 40 with
                                // offset -63 gives -23, clamped to 0.
                                if (isBrightness) {
                                    r += brightnessOffset;
                                    g += brightnessOffset;
                                    b += brightnessOffset;

                                    if (r < 0) {
                                        r = 0;
                                    } else if (r > 255) {
                                        r = 255;
                                    }

                                    if (g < 0) {
                                        g = 0;
                                    } else if (g > 255) {
                                        g = 255;
                                    }

                                    if (b < 0) {
                                        b = 0;
                                    } else if (b > 255) {
                                        b = 255;
                                    }
                                }

                                // Values go back into the same locked buffer; they reach the
                                // bitmap when UnlockBits runs in finally.
                                p[k + srcIndexR] = (byte)r;
                                p[k + srcIndexG] = (byte)g;
                                p[k + srcIndexB] = (byte)b;

                            }
                        }
                    }
                } finally {
                    if (bmpData != null) {
                        // Unlocking in finally releases the lock even if the loop throws.
                        _bitmap.UnlockBits(bmpData);

                    }
                }
            }
        }

        /// <summary>
        /// Save image to a <see cref="IBrFileInfo"/>.
        /// </summary>
        /// <param name="file">A <see cref="IBrFileInfo"/> which image is saved to.</param>
        /// <param name="format">A <see cref="BrImageFormat"/>. The default value is <see cref="BrImageFormat.JPEG"/> format.</param>
        /// <param name="quality">A quality factor of saved image you want to save. The greater value, the higher quality. The value must be integer from 0 to 100.</param>
        public void SaveTo(IBrFileInfo file, BrImageFormat format, int quality = 80) {

            // Stays null for JPEG and PNG, which save and return inside their case; BMP and TIFF
            // set it and fall through to the save at the end.
            System.Drawing.Imaging.ImageFormat imageFormat = null;

            switch (format) {
                case BrImageFormat.JPEG:
                case BrImageFormat.PNG: {

                        EncoderParameters myEncoderParameters = new EncoderParameters(1);
                        // Encoder.Quality is passed as the single encoder parameter for both JPEG
                        // and PNG.
                        var myEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
                        myEncoderParameters.Param[0] = myEncoderParameter;
                        
                        var mineType = "";
                        if (format == BrImageFormat.JPEG) {
                            mineType = "image/jpeg";
                        } else if (format == BrImageFormat.PNG) {
                            mineType = "image/png";
                        }

                        // The codec is found by MIME type; if no installed encoder matches, info
                        // is null.
                        var info = GetEncoderInfo(mineType);
                        // The file is written through its absolute path, so the IBrFileInfo has to
                        // resolve to a file system location.
                        _bitmap.Save(file.GetAbsolutePath(), info, myEncoderParameters);

                        return;
                    }
                case BrImageFormat.BMP: {
                        // BMP and TIFF are saved with GDI+ defaults, so quality has no effect for
                        // them.
                        imageFormat = ImageFormat.Bmp;
                    }
                    break;
                case BrImageFormat.TIFF: {
                        imageFormat = ImageFormat.Tiff;
                    }
                    break;
                default: {
                        // Any other format throws ArgumentException without writing a file.
                        throw new ArgumentException(string.Format("{0} is not supported.", format.ToString()));
                    }
            }


            // Reached only for BMP and TIFF.
            _bitmap.Save(file.GetAbsolutePath(), imageFormat);
        }

        /// <summary>
        /// Returns the first installed encoder whose MimeType equals mineType exactly, or null if
        /// none does.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(string mineType) {
            var arrayICI = ImageCodecInfo.GetImageEncoders();

            foreach (var t in arrayICI) {
                if (t.MimeType == mineType) {
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// Performs the same search by the format's Guid, compared against each encoder's FormatID.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(ImageFormat f) {
            var arrayICI = ImageCodecInfo.GetImageEncoders();

            foreach (var t in arrayICI) {
                if (t.FormatID == f.Guid) {
                    return t;
                }
            }
            return null;
        }


        /// <summary>
        /// Gives the byte offsets of the channels within one pixel as GDI+ lays it out in memory
        /// for this machine's endianness. On little-endian a 24-bit pixel is stored as B, G, R and
        /// a 32-bit pixel as B, G, R, A, so red sits at offset 2 in both; any other format throws
        /// NotImplementedException.
        /// </summary>
        private static BrPixels.BrQuantumIndex GetSrcQuantumIndex(PixelFormat format) {
            switch (format) {
                case PixelFormat.Format24bppRgb: {
                        if (!BitConverter.IsLittleEndian)
                            return new BrPixels.BrQuantumIndex(-1, 0, 1, 2);
                        else
                            return new BrPixels.BrQuantumIndex(-1, 2, 1, 0);
                    }
                case PixelFormat.Format32bppArgb: {
                        if (!BitConverter.IsLittleEndian)
                            return new BrPixels.BrQuantumIndex(0, 1, 2, 3);
                        else
                            return new BrPixels.BrQuantumIndex(3, 2, 1, 0);
                    }
                default: {
                        // It never goes through.
                        throw new NotImplementedException(string.Format("Unknown {0}: {1}", nameof(BitmapData.PixelFormat), format));
                    }
            }
        }
        /// <summary>
        /// Unpacks GetSrcQuantumIndex into four ints so the pixel loops can add each one to a
        /// pixel's base offset to reach that channel's byte.
        /// </summary>
        internal static void GetNativeColorIndexes(System.Drawing.Imaging.PixelFormat format, out int indexA, out int indexR, out int indexG, out int indexB) {

            var index = GetSrcQuantumIndex(format);
            indexA = index.A;
            indexR = index.R;
            indexG = index.G;
            indexB = index.B;
        }

        /// <summary>
        /// It returns the depth of color in bits.
        /// </summary>
        public int GetColorDepth() {

            // Only 1-bit and 8-bit indexed formats report their own depth; every other stored
            // format, including 32-bit ARGB, reports 24.
            switch (this._bitmap.PixelFormat) {
                case PixelFormat.Format1bppIndexed: {
                        return 1;
                    }
                case PixelFormat.Format8bppIndexed:
                    return 8;
                default:
                    return 24;
            }
        }

    }
}
