/*
 * Declares a lookup from a numeric status code to its message text and status category, bound to a
 * device type and culture.
 */
using System.Globalization;
using Norvirex.AppDevKit.Query2.BRDevKitQueryCommonDataLib.CommonData;

namespace Norvirex.AppDevKit.Query2.StatusMessageResourceLib.StatusMessage
{
    public interface ILocalStatusMessage
    {
        string GetMessage(int statusCode);

        StatusType GetStatusType(int statusCode);

        DeviceType DeviceType { get; }

        CultureInfo Culture { get; }
    }
}
