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

    /// <summary>
    /// Maps the device's character set to the .NET encoding that decodes its strings.
    /// </summary>
    public static class BrCharacterSetUtil
    {
        public static System.Text.Encoding GetEncoding(BrCharacterSet charSet)
        {
            switch (charSet)
            {
                case BrCharacterSet.Latin2: return System.Text.Encoding.GetEncoding("iso-8859-2");
                case BrCharacterSet.Cyrillic: return System.Text.Encoding.GetEncoding("iso-8859-5");
                case BrCharacterSet.Latin5: return System.Text.Encoding.GetEncoding("iso-8859-9");
                case BrCharacterSet.ShiftJIS: return System.Text.Encoding.GetEncoding("shift_jis");
                case BrCharacterSet.UTF8: return System.Text.Encoding.UTF8;
                // .NET has no Roman-8; its ASCII half is the same as Latin-1's.
                default: return System.Text.Encoding.GetEncoding("iso-8859-1");
            }
        }
    }
}
