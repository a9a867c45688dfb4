/*
 * Integer and float rectangles given by an origin plus width and height. All properties are
 * settable and unchecked, so negative sizes are kept as given.
 */
namespace Norvirex.Imaging
{
    public class BrRectangle
    {
        public int X { get; set; }
        public int Y { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public BrRectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// Float version of BrRectangle. Unlike BrSizeF, it has no copy constructor.
    /// </summary>
    public class BrRectangleF
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public BrRectangleF(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

}
