/*
 * Integer and float 2-D points with public, mutable fields. BrInchPoint is a float point whose
 * values are inches; it adds only a copy constructor that copies X and Y.
 */
using Norvirex.Common;
using Norvirex.Common.DeviceControl;

namespace Norvirex.Imaging
{
    public class BrPoint
    {
        public int X;
        public int Y;

        public BrPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public class BrPointF
    {
        public float X;
        public float Y;

        public BrPointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public BrPointF(BrPointF src)
        {
            X = src.X;
            Y = src.Y;
        }
    }

    /// <summary>
    /// BrPageImageParams stores page offsets in this type and multiplies them by DPI to get pixels.
    /// </summary>
    public class BrInchPoint : BrPointF
    {
        public BrInchPoint(float inchX, float inchY)
            : base(inchX, inchY)
        {
        }

        public BrInchPoint(BrInchPoint src)
            : base(src)
        {
        }
    }
}
