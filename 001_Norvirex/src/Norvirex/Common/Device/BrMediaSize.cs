/*
 * Media sizes numbered implicitly from zero, so inserting a member renumbers later ones.
 * BrPaper.PaperSizes holds dimensions for only some.
 */
namespace Norvirex.Common.Device
{
    /// <summary>
    /// Media size
    /// </summary>
    public enum BrMediaSize
    {
        ISO_A3,
        ISO_A4,
        ISO_A5,
        ISO_A6,
        ISO_B4,
        ISO_B5,
        ISO_B6,
        ISO_C5Envelope,
        ISO_DLEnvelope,
        NA_Letter,
        NA_Statement,
        NA_Legal,
        NA_Ledger,
        NA_Index4x6,
        /// <summary>
        /// This member has no PaperSizes entry, so BrInchSize.GetInchSize throws for it. The same
        /// is true of NA_Monarch, JIS_B6, HagakiRoundTrip, both envelopes below,
        /// BusinessCardVertical, UndefinedLongEdge and Undefined.
        /// </summary>
        NA_Index5x8,
        NA_Photo2L,
        NA_Executive,
        NA_Monarch,
        JIS_B4,
        JIS_B5,
        JIS_B6,
        Hagaki,
        HagakiRoundTrip,
        Chou3Envelope,
        You4Envelope,
        PhotoL,
        Folio,
        MexicanLegal,
        IndiaLegal,
        BusinessCard,
        BusinessCardVertical,
        UndefinedLongEdge,
        Label,
        Undefined
    }
}
