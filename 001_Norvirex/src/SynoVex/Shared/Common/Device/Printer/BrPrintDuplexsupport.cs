/*
 * Two values: Off is zero and On is one.
 */
namespace SynoVex.Shared.Common.Device.Printer
{
    public enum BrPrintDuplexsupport
    {
        Off,
        On
    }
}
