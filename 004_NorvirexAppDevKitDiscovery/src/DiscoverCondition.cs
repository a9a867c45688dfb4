using Norvirex.AppDevKit.Common;
using System.Collections.Generic;

namespace Norvirex.AppDevKit.Discovery
{
    /// <summary>
    /// Specifies conditions for device discover.
    /// </summary>
    public class DiscoverCondition
    {
        /// <summary>
        /// Get or set types of connection that can be discovered.
        /// </summary>
        public List<ConnectionType> ConnectionTypes { get; set; } = new List<ConnectionType>();

        /// <summary>
        /// Gets or sets list of addresses to target for discovery.
        /// </summary>
        public List<DiscoveryAddress> SearchAddresses { get; set; } = new List<DiscoveryAddress>();
    }
}
