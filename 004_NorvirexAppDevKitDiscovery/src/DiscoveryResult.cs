/*
 * Carries the outcome of one device discovery as a state, a text detail and an optional stack
 * trace, and hands it with a DeviceInfo to callback implementers.
 */
using System.Diagnostics;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Discovery
{
    public class DiscoveryResult
    {
        public DiscoveryState State
        {
            get;set;
        }
        public string Detail
        {
            get;set;
        }
        public StackTrace ErrorLocation
        {
            get;set;
        }
        /// <summary>
        /// Defaults describe success with empty detail and no trace, so failures set fields
        /// afterwards.
        /// </summary>
        public DiscoveryResult()
        {
            State = DiscoveryState.Success;
            Detail = "";
            ErrorLocation = null;
        }
    }

    public interface DeviceDiscoverCallback
    {
        void DeviceDiscoverCallback(DiscoveryResult result, DeviceInfo device);
    }
}
