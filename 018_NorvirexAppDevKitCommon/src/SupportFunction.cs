/*
 * Names the functions a device can offer, such as print, scan, fax and status.
 */
namespace Norvirex.AppDevKit.Common
{
    public enum SupportFunction
    {
        Print,
        Scan,
        Workflow,
        DeviceStatus,
        Fax,
        Notification,
        MultifunctionPrint
    }
}
