/*
 * Bundles paper size, resolution and imageable pixel area, which cannot be reassigned after
 * construction.
 */
namespace Norvirex.AppDevKit.Common
{
    public class ImagingInfo
    {
        public class PixelArea
        {
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public Resolution Resolution { get; private set; }
        public RectSize PaperSize { get; private set; }
        public PixelArea ImageableArea { get; private set; }

        /// <summary>
        /// Throws ArgumentException for a paper size not in MilliInch, and NullReferenceException
        /// for a null paperSize when Unit is read.
        /// </summary>
        public ImagingInfo(RectSize paperSize, Resolution resolution, PixelArea imageableArea)
        {
            if (paperSize.Unit != MeasurementUnit.MilliInch)
            {
                throw new System.ArgumentException();
            }
            PaperSize = paperSize;
            Resolution = resolution;
            ImageableArea = imageableArea;
        }
    }
}
