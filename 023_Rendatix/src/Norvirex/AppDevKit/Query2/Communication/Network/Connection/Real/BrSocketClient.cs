using System;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Connection.Real
{
    /// <summary>
    /// Base of the clients that talk to a device over one connection (BrSnmpClient).
    /// </summary>
    public abstract class BrSocketClient : IDisposable
    {
        /// <summary>
        /// Opens (or returns) the connection for the next request; null when none can be made.
        /// </summary>
        protected abstract IBrConnection GetConnection();

        public abstract void Cancel();

        public virtual void Dispose()
        {
        }
    }
}
