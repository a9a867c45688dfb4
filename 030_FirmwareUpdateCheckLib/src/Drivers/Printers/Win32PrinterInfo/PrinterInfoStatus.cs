// PrinterInfoStatus.cs
// http://msdn.microsoft.com/library/windows/desktop/dd145087.aspx

namespace FirmwareUpdateCheckLib.Drivers.Printers.Win32PrinterInfo
{
    /// <summary>
    /// Each nonzero member has its own single bit, so one status value can carry several at once,
    /// and each is tested with a bitwise AND after a cast. Ready is zero, meaning no bit is set, so
    /// it can only be checked by comparing the whole value with zero.
    /// </summary>
    public enum PrinterInfoStatus
    {
        Ready = 0,
        Busy = 0x0000200,
        DoorOpen = 0x00400000,
        Error = 0x00000002,
        Inifializing = 0x00008000,
        IOActive = 0x00000100,
        ManualFeed = 0x00000020,
        NotAvailable = 0x00001000,
        NoToner = 0x00040000,
        Offline = 0x00000080,
        OutputBinFull = 0x00000800,
        OutOfMemory = 0x00200000,
        PagePunt = 0x00080000,
        PaperJam = 0x00000008,
        PaperOut = 0x00000010,
        PaperProblem = 0x00000040,
        Paused = 0x00000001,
        PendingDeletion = 0x00000004,
        PowerSave = 0x01000000,
        Printing = 0x00000400,
        Processing = 0x00004000,
        ServerOffline = 0x02000000,
        ServerUnknown = 0x00800000,
        TonerLow = 0x00020000,
        UserIntervention = 0x00100000,
        StatusWaiting = 0x00002000,
        WarmingUp = 0x00010000,
    }
}
