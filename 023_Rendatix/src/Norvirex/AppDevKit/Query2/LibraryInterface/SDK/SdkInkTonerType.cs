namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    /// <summary>
    /// State of an ink/toner supply as the SDK reports it.
    /// </summary>
    public enum SdkInkTonerStatusType
    {
        Ready,
        NearEmpty,
        Empty,
        NoCartridge,
        CartridgeError,
        Unknown,
    }

    /// <summary>
    /// Colour of an ink/toner supply as the SDK reports it.
    /// </summary>
    public enum SdkInkTonerColorType
    {
        Black,
        Cyan,
        Magenta,
        Yellow,
    }

    /// <summary>
    /// Queries a QuerySdkService offers.
    /// </summary>
    public enum Capability
    {
        QueryStatus,
        QueryFirmwareInfomation,
    }
}
