/*
 * Two kinds of USB client factory data, numbered 0 and 1.
 */
namespace Norvirex.AppDevKit.Query2.Communication.Common.Factory.USB
{
    public enum UsbClilentFactoryDataType
    {
        Windows_PrinterName = 0,
        Windows_WinUSB = 1,

    }
}
