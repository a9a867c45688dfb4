/*
 * Eight media kinds numbered implicitly zero to seven, so reordering them changes the stored
 * numbers.
 */
namespace Norvirex.Common.Device
{
    /// <summary>
    /// Print media types
    /// </summary>
    public enum BrPrintMediaType
    {
        Plain,
        Photographic,
        InkjetPaper,
        Transparency,
        ThinPaper,
        RecycledPaper,
        PrintableLabel,
        BrPhotoPaper
    }
}
