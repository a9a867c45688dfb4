using System.Globalization;

namespace Elravo.UI.Wpf.Views.Helper
{
    /// <summary>Path markup of a balloon: a rectangle with a triangle on its top or bottom edge.</summary>
    public class BalloonManager
    {
        /// <summary>Width of the shadow around a balloon.</summary>
        public static readonly double ShadowSize = 4;

        /// <summary>Height of the triangle.</summary>
        private const double TriangleHeight = 15;

        /// <summary>
        /// Balloon body width x height, starting at top; the triangle (tip at triangleX, half base
        /// triangleWidth * TriangleHeight) points in the given direction.
        /// </summary>
        public string GetPopupPathData(double width, double height, TriangleDirection direction, double triangleX, double triangleWidth, double top)
        {
            double half = triangleWidth * TriangleHeight / 2;
            if (direction == TriangleDirection.Up)
            {
                double bodyTop = top + TriangleHeight;
                return Format("M {0},{1} L {2},{1} L {3},{4} L {5},{1} L {6},{1} L {6},{7} L {0},{7} Z",
                    0, bodyTop, triangleX - half, triangleX, top, triangleX + half, width, bodyTop + height);
            }
            return Format("M {0},{1} L {2},{1} L {2},{3} L {4},{3} L {5},{6} L {7},{3} L {0},{3} Z",
                0, top, width, top + height, triangleX + half, triangleX, top + height + TriangleHeight, triangleX - half);
        }

        /// <summary>Rectangle of the whole balloon area.</summary>
        public string GetBaseBody(double width, double height)
        {
            return Format("M 0,0 L {0},0 L {0},{1} L 0,{1} Z", width, height);
        }

        private static string Format(string format, params object[] values)
        {
            return string.Format(CultureInfo.InvariantCulture, format, values);
        }
    }
}
