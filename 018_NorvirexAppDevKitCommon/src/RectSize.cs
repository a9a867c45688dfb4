/*
 * Stores a serializable width and height always held as thousandths of an inch, converting to and
 * from millimetres on access when Unit is Millimeter.
 */
using System;
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Common
{
    [DataContract]
    public class RectSize
    {
        private const double INCH_PER_MM = 25.4;
        private const double MM_PER_MICRON = 1000.0;

        [DataMember]
        private int _width;

        [DataMember]
        private int _height;

        /// <summary>
        /// In Millimeter mode the getter returns _width * 25.4 / 1000, truncated, so a stored 8267
        /// reads as 209.
        /// </summary>
        public int Width
        {
            get
            {
                int width = _width;
                if (Unit == MeasurementUnit.Millimeter)
                {
                    width = (int)(width * INCH_PER_MM / MM_PER_MICRON);
                }
                return width;
            }

            // Conversion uses Unit at the time of the call, so set Unit first. Setting 210 in
            // Millimeter mode stores 8267 (8267.7 truncated), which reads back as 209.
            set
            {
                int width = value;
                if (Unit == MeasurementUnit.Millimeter)
                {
                    width = (int)(width * MM_PER_MICRON / INCH_PER_MM);
                }
                _width = width;
            }
        }

        public int Height
        {
            get
            {
                int height = _height;
                if (Unit == MeasurementUnit.Millimeter)
                {
                    height = (int)(height * INCH_PER_MM / MM_PER_MICRON);
                }
                return height;
            }

            set
            {
                int height = value;
                if (Unit == MeasurementUnit.Millimeter)
                {
                    height = (int)(height * MM_PER_MICRON / INCH_PER_MM);
                }
                _height = height;
            }
        }

        [DataMember]
        public MeasurementUnit Unit { get; set; }

        public RectSize()
        {
            Unit = MeasurementUnit.MilliInch;
        }

        public override bool Equals(Object obj)
        {
            // If parameter is null, return false.
            if (Object.ReferenceEquals(obj, null) || GetType() != obj.GetType())
            {
                return false;
            }

            // Optimization for a common success case.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            RectSize p = obj as RectSize;

            // Compares the raw stored fields and Unit, not the converted values.
            return (_height == p._height) && (_width == p._width) && (Unit == p.Unit);
        }

        public override int GetHashCode()
        {
            // Uses the converted values; objects equal under Equals share fields and Unit, so they
            // hash alike.
            return Width ^ Height ^ Unit.GetHashCode();
        }
    }
}
