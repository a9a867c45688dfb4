namespace InstUI
{
    /// <summary>Language IDs (LCID) of the resource sections; en-US is the fallback.</summary>
    public enum LangList
    {
        EN_US = 1033,
    }

    /// <summary>The low 10 bits of an LCID are its primary language.</summary>
    public enum MaskBit
    {
        ID_MASK_10 = 0x3FF,
    }
}
