/*
 * Pairs a raw pixel buffer with its width, height, row stride in bytes and channel layout. The
 * static QuantumIndex tells a reader at which byte within one pixel each of alpha, red, green and
 * blue sits, so code can walk interleaved formats without knowing their order. The scan processor
 * builds instances from raw scanner rows and passes them to the image factory.
 */
namespace Norvirex.Imaging
{
    /// <summary>
    /// Pixel data from IBrImage
    /// </summary>
    public class BrPixels
    {
        public enum BrColorFormat
        {
            ARGB8888,
            BGRA8888,
            RGBA8888,
            ABGR8888,
            RGB888,
            BGR888,
            Gray8,
            BW1,
            WB1,
            R8_G8_B8,
            Gray8withPadding
        }

        /// <summary>
        /// Keeps the array reference given and does not check its length against height times
        /// bytesPerRow.
        /// </summary>
        public BrPixels(byte[] pixels, int width, int height, int bytesPerRow, BrColorFormat order)
        {
            PixelsData = pixels;
            Width = width;
            Height = height;
            BytesPerRow = bytesPerRow;
            ColorFormat = order;
        }

        /// <summary>
        /// Offsets are returned as A, R, G, B. ARGB8888 gives 0, 1, 2, 3, and BGRA8888 puts A at 3
        /// and R at 2. The three-byte formats still return an A index of 3. Gray, one-bit, planar
        /// and padded formats fall to the default and get ARGB offsets.
        /// </summary>
        public static BrQuantumIndex QuantumIndex(BrColorFormat format)
        {
            switch (format)
            {
                case BrColorFormat.ARGB8888:
                default:
                    return new BrQuantumIndex(0, 1, 2, 3);
                case BrColorFormat.ABGR8888:
                    return new BrQuantumIndex(0, 3, 2, 1);
                case BrColorFormat.BGRA8888:
                    return new BrQuantumIndex(3, 2, 1, 0);
                case BrColorFormat.RGBA8888:
                    return new BrQuantumIndex(3, 0, 1, 2);
                case BrColorFormat.RGB888:
                    return new BrQuantumIndex(3, 0, 1, 2);
                case BrColorFormat.BGR888:
                    return new BrQuantumIndex(3, 2, 1, 0);
            }
        }

        public class BrQuantumIndex
        {
            public int A { get; private set; }
            public int R { get; private set; }
            public int G { get; private set; }
            public int B { get; private set; }

            internal BrQuantumIndex(int a, int r, int g, int b)
            {
                A = a;
                R = r;
                G = g;
                B = b;
            }
        }

        public byte[] PixelsData;
        public int Width;
        public int Height;
        public int BytesPerRow;
        public BrColorFormat ColorFormat;
    }
}
