namespace Norvirex.Imaging
{
    /// <summary>
    /// Page margins in inches; BrPageImageCreator turns them into pixels by the DPI.
    /// </summary>
    public class BrPaperMargin
    {
        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }

        public BrPaperMargin(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public BrPaperMargin(BrPaperMargin src)
            : this(src.Left, src.Top, src.Right, src.Bottom)
        {
        }
    }
}
