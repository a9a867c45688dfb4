/*
 * Three orientation values numbered zero to two. The default BrPageImageParams constructor picks
 * AutoRotation.
 */
namespace Norvirex.Common.Device
{
    public enum BrPrintOrientation
    {
        Portrait,
        Landscape,
        AutoRotation
    }
}
