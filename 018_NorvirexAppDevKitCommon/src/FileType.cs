/*
 * Lists file formats, with default values counting up from zero.
 */
namespace Norvirex.AppDevKit.Common
{
    public enum FileType
    {
        JPEG,
        BMP,
        TIFF,
        PNG,
        XML,
        PDF,
        HTML,
        RTF,
        TEXT,
        MULTI_TIFF,
        XPS,
        GIF
    }
}
