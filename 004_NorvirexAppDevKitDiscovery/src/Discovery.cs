using System;
using System.Net;
using System.Threading.Tasks;
using Norvirex.AppDevKit;
using Norvirex.AppDevKit.Common;

namespace Norvirex.AppDevKit.Discovery
{
    /// <summary>
    /// This library allows to discover devices in the current networks.
    /// </summary>
    public class Discovery
    {
        private bool _discoveryProcessing;

        private DiscoveryImplementation _discovery;

        private object _lockObj = new object();

        public Discovery()
        {
            _discovery = CreateDiscoveryImplementation();
        }

        /// <summary>
        /// Overridable factory called from the constructor, so an override must not depend on
        /// fields set in a derived constructor.
        /// </summary>
        internal virtual DiscoveryImplementation CreateDiscoveryImplementation()
        {
            return new DiscoveryImplementation();
        }

        /// <summary>
        /// Start device discovery process.
        /// The callback is called when a device is discovered.
        /// </summary>
        /// <returns>
        /// If this method call returns, the discovery process is end.
        /// </returns>
        /// <param name="condition">Condition setting to specify the type of device to be dealt with in discovery.
        /// Condition setting to specify the target address for discovery.
        /// </param>
        /// <param name="callback">Callback.</param>
        public virtual async Task Start(DiscoverCondition condition, DeviceDiscoverCallback callback)
        {
            // Both checks run before the slot is claimed, so bad arguments never leave the
            // instance marked busy.
            if (callback == null || condition == null)
            {
                throw new ArgumentNullException("You must set correct DiscoverCondition and DeviceDiscoverCallback.");
            }

            if (condition.ConnectionTypes == null || condition.ConnectionTypes.Count < 1)
            {
                throw new ArgumentException("ConnectionTypes in DiscoverCondition must be specified.");
            }

            // Claims the single running slot before starting; a second Start while one is active
            // throws here, so only one discovery runs at a time on this instance.
            if (!MarkTask(true))
            {
                throw new InvalidOperationException("This api could not be called again during previous call processing.");
            }

            // The finally releases the slot even when the implementation throws or the search is
            // stopped, so a failed run never blocks later Start calls.
            try
            {
                await _discovery.Start(condition, callback).ConfigureAwait(false);
            }
            finally
            {
                MarkTask(false);
            }
        }

        /// <summary>
        /// Stop device discovery process.
        /// </summary>
        public virtual void Stop()
        {
            _discovery.Stop();
        }

        /// <summary>
        /// Update the reachability of the target device.
        /// </summary>
        /// <returns>
        /// Returns True if the target device is reachable.
        /// </returns>
        /// <param name="target">Target device.</param>
        public virtual async Task<bool> UpdateDeviceInfo(DeviceInfo target)
        {
            return await _discovery.UpdateDeviceInfo(target).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns true only when starting and no run is active; clearing always returns false,
        /// which the finally ignores.
        /// </summary>
        private bool MarkTask(bool taskStart)
        {
            // Check and set happen under one lock so two concurrent Start calls cannot both see
            // the flag as false.
            lock (_lockObj)
            {
                if (taskStart)
                {
                    if (!_discoveryProcessing)
                    {
                        _discoveryProcessing = true;
                        return true;
                    }
                }
                else
                {
                    _discoveryProcessing = false;
                }
                return false;
            }
        }
    }

    public class DiscoveryAddress
    {
        internal string HostName { get; set; }
        internal IPAddress HostAddress { get; set; }

        public DiscoveryAddress(IPAddress address)
        {
            HostAddress = address;
        }

        /// <summary>
        /// A string that parses as an IP address becomes HostAddress; anything else, including an
        /// empty string, is kept as HostName.
        /// </summary>
        public DiscoveryAddress(string address)
        {
            IPAddress ipaddress;
            if (IPAddress.TryParse(address, out ipaddress))
            {
                HostAddress = ipaddress;
            }
            else
            {
                HostName = address;
            }
        }
    }
}
