/*
 * Integer and float width-and-height pairs. BrInchSize is a float size in inches. Its public
 * GetInchSize looks a media size up in BrPaper.PaperSizes and narrows the double values to float,
 * so page sizes follow that one table.
 */
using Norvirex.Common;
using Norvirex.Common.Device;

namespace Norvirex.Imaging
{
    public class BrSize
    {
        public int Width { get; set; }
        public int Height { get; set; }

        public BrSize(int width, int height)
        {
            Width = width;
            Height = height;
        }
    }

    public class BrSizeF
    {
        public float Width { get; set; }
        public float Height { get; set; }

        public BrSizeF(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public BrSizeF(BrSizeF src)
        {
            Width = src.Width;
            Height = src.Height;
        }
    }

    public class BrInchSize : BrSizeF
    {
        public BrInchSize(float widthInch, float heightInch)
            : base(widthInch, heightInch)
        {
        }

        public BrInchSize(BrInchSize src)
            : base(src)
        {
        }
        /// <summary>
        /// Uses the same 0.03937 inch-per-millimetre factor as BrPaper.ByMM, but in float.
        /// </summary>
        private static BrInchSize GetInchSize(float widthMM, float heightMM) {
            float mmInchConverter = 0.03937f;
            return new BrInchSize(widthMM * mmInchConverter, heightMM * mmInchConverter);
        }
        /// <summary>
        /// Throws KeyNotFoundException for media missing from PaperSizes. Each call returns a new
        /// object, so a caller can change it without touching the table. A4 gives about 8.268 x
        /// 11.693.
        /// </summary>
        public static BrInchSize GetInchSize(BrMediaSize media)
        {
            BrDeviceMasterData.BrPaper paper = BrDeviceMasterData.BrPaper.PaperSizes[media];

            return new BrInchSize((float)paper.Width, (float)paper.Height);
        }
    }
}
