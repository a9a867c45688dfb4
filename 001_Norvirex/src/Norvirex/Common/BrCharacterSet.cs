namespace Norvirex.Common
{
    /// <summary>
    /// IANA registry
    /// </summary>
    public enum BrCharacterSet
    {
        /// <summary>
        /// Values are explicit registry numbers, so keep them unchanged when adding members.
        /// </summary>
        Latin1 = 4,       // ISO 8859-1:1987
        Latin2 = 5,       // ISO 8859-2:1987
        Cyrillic = 8,     // ISO 8859-5:1988
        Latin5 = 12,      // ISO 8859-9:1989
        ShiftJIS = 17,
        UTF8 = 106,
        Roman8 = 2004,
    }
}
