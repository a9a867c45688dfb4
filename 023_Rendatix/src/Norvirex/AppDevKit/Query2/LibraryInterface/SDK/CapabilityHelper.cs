/*
 * Maps the query parameters a caller requests onto library capabilities; only GetStatus and
 * GetFirmwareInfo have a capability, and other parameters are dropped.
 */
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    internal static class CapabilityHelper
    {
        public static Capability? ToCapability(this QueryParam queryParam)
        {
            switch (queryParam)
            {
                case QueryParam.GetStatus:
                    return Capability.QueryStatus;
                case QueryParam.GetFirmwareInfo:
                    return Capability.QueryFirmwareInfomation;
                default:
                    return null;
            }
        }

        public static IEnumerable<Capability> ToCapability(this IEnumerable<QueryParam> queryParams)
        {
            // Unmapped entries become null and are filtered out, so the result can be shorter than
            // the input or empty.
            return queryParams.Select(q => q.ToCapability()).Where(c=>c != null).Select(c=>c.Value);
        }
    }
}
