using ScanSizeCalc;
using Xunit;
using static TwDsUiSample.TwUiIfDefines;

namespace TwDsUi.Tests
{
    /// <summary>
    /// Paper sizes travel as 1/100 mm (MM) or 1/1000 inch (INCH); the preview canvas works in
    /// pixels at the scan resolution and in WPF units (96 per inch).
    /// </summary>
    public class UnitConversionTests
    {
        [Fact]
        public void PaperSizes_ConvertBetweenMetricAndInch_AndToPixelsAndCanvasUnits()
        {
            TWDSUI_AXIS mm;
            Assert.True(CConvertUnit.ConvertUnit(new TWDSUI_AXIS(8500, 11000), TWDSUI_UNITTYPE.INCH, out mm, TWDSUI_UNITTYPE.MM));
            Assert.Equal(21590u, mm.x);   // Letter: 215.90 x 279.40 mm
            Assert.Equal(27940u, mm.y);

            TWDSUI_AXIS inch;
            Assert.True(CConvertUnit.ConvertUnit(new TWDSUI_AXIS(2540, 25400), TWDSUI_UNITTYPE.MM, out inch, TWDSUI_UNITTYPE.INCH));
            Assert.Equal(1000u, inch.x);
            Assert.Equal(10000u, inch.y);

            TWDSUI_AXIS px;
            Assert.True(CConvertUnit.ConvertToPixles(300, new TWDSUI_AXIS(8500, 11000), TWDSUI_UNITTYPE.INCH, out px));
            Assert.Equal(2550u, px.x);
            Assert.Equal(3300u, px.y);
            ulong a4Width;
            Assert.True(CConvertUnit.ConvMillimeterToPixles(300, 21000, out a4Width));
            Assert.Equal(2480ul, a4Width);

            Assert.Equal(96.0, CConvertUnit.ConvToWpfUnit(1000, TWDSUI_UNITTYPE.INCH), 6);
            Assert.Equal(96.0, CConvertUnit.ConvToWpfUnit(2540, TWDSUI_UNITTYPE.MM), 6);
            Assert.Equal(300.0, CConvertUnit.ConvWpfUnitToPixles(96, 300), 6);
        }

        [Fact]
        public void OutOfRangeOrPixelSizes_ConvertNeitherAxis()
        {
            TWDSUI_AXIS result;
            // y beyond what fits in 32 bits after conversion: x is not kept either.
            Assert.False(CConvertUnit.ConvertUnit(new TWDSUI_AXIS(2540, 42949672), TWDSUI_UNITTYPE.MM, out result, TWDSUI_UNITTYPE.INCH));
            Assert.Equal(0u, result.x);
            Assert.Equal(0u, result.y);

            Assert.False(CConvertUnit.ConvertUnit(new TWDSUI_AXIS(100, 100), TWDSUI_UNITTYPE.PIXEL, out result, TWDSUI_UNITTYPE.MM));
            Assert.Equal(0u, result.x);

            // Same unit passes through unchanged.
            Assert.True(CConvertUnit.ConvertUnit(new TWDSUI_AXIS(2540, 3000), TWDSUI_UNITTYPE.MM, out result, TWDSUI_UNITTYPE.MM));
            Assert.Equal(2540u, result.x);
        }
    }
}
