/*
 * Defines rotation steps whose values equal their angle in degrees, and the two units RectSize
 * understands.
 */
namespace Norvirex.AppDevKit.Common
{
    public enum RotateDegree
    {
        ClockWise_0 = 0,
        ClockWise_90 = 90,
        ClockWise_180 = 180,
        ClockWise_270 = 270
    }

    public enum MeasurementUnit
    {
        Millimeter,
        MilliInch
    }
}
