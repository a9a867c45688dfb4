// Stand-in for the vendor's firmware update tool (downloaded from the update server and run by
// 030 FirmUpdateToolRunner). It updates nothing: it records the command line it was given, one
// line a run, in the file named by the environment variable FIRMUPDATETOOL_LOG (else
// FirmUpdateTool.log in the current directory), prints it and exits with 0.
using System;
using System.IO;

namespace FirmUpdateTool
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var log = Environment.GetEnvironmentVariable("FIRMUPDATETOOL_LOG");
            var line = string.Join(" ", args);
            File.AppendAllText(string.IsNullOrEmpty(log) ? "FirmUpdateTool.log" : log, line + Environment.NewLine);
            Console.WriteLine("FirmUpdateTool " + line);
            return 0;
        }
    }
}
