/*
 * Nine content kinds, numbered implicitly from zero in declaration order.
 */
namespace Norvirex.Common
{
    public enum BrContentType
    {
        JPEG,
        PNG,
        BMP,
        TIFF,
        PDF,
        MSWord,
        MSExcel,
        MSPowerPoint,
        Text,
    }
}
