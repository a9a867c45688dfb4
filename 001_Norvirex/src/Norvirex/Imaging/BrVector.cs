/*
 * Holds the displacement from src to dst as doubles, with Length as the Euclidean norm. For
 * example, from (0,0) to (3,4) the length is 5.
 */
using System;

namespace Norvirex.Imaging
{
    class BrVector
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Length
        {
            get
            {
                return Math.Sqrt(X*X+Y*Y); 
            }
        }
        public BrVector(BrPoint dst, BrPoint src)
        {
            X = dst.X - src.X;
            Y = dst.Y - src.Y;
        }
    }
}
