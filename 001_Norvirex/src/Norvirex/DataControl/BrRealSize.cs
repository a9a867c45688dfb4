/*
 * Holds a width and height pair of doubles that is set once in the constructor and then only read.
 */
namespace Norvirex.DataControl
{
    public class BrRealSize
    {
        private double width;
        private double height;

        public BrRealSize(double w, double h)
        {
            width = w;
            height = h;
        }

        public double getWidth()
        {
            return width;
        }

        public double getHeight()
        {
            return height;
        }
    }
}
