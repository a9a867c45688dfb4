/*
 * Adapts discovery callbacks into the SDK's device type and forwards each successfully discovered,
 * convertible device to a caller-supplied action.
 */
using System;

using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Discovery;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK.SdkDeviceInformation
{
    internal class DiscoverCallback : DeviceDiscoverCallback
    {
        public Action<QuerySdkDeviceInformation> _Action { get; }

        public DiscoverCallback(Action<QuerySdkDeviceInformation> action)
        {
            _Action = action;
        }

        /// <summary>
        /// Drops failed results, and devices whose category or interface has no SDK equivalent,
        /// without notifying the action.
        /// </summary>
        public void DeviceDiscoverCallback(DiscoveryResult result, DeviceInfo device)
        {
            if (result.State != DiscoveryState.Success)
            {
                return;
            }

            var info = device.ToQuerySdkDeviceInformation();

            if (info == null)
            {
                return;
            }

            _Action?.Invoke(info);
        }
    }
}
