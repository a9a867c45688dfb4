// Stand-in for a network printer/MFP (see Program.cs): the accept loop its TCP and HTTP servers share.
using System;
using System.Threading;

namespace DeviceStandIn
{
    public static class Accept
    {
        /// <summary>Takes connections on a background thread and serves each on a thread of its own.</summary>
        public static void Loop<T>(string name, Func<T> accept, Action<T> serve) => new Thread(() =>
        {
            while (true)
            {
                var client = accept();
                new Thread(() => serve(client)) { IsBackground = true, Name = name }.Start();
            }
        }) { IsBackground = true, Name = name + "-accept" }.Start();
    }
}
