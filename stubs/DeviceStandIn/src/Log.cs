// Stand-in for a network printer/MFP (see Program.cs): one line on standard output per request.
using System;

namespace DeviceStandIn
{
    public static class Log
    {
        static readonly object sync = new object();

        public static void Write(string line)
        {
            lock (sync)
            {
                Console.Out.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
                Console.Out.Flush();
            }
        }
    }
}
