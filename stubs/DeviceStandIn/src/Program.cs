// DeviceStandIn: stand-in for a network printer/MFP, the device that the suite's programs talk to.
// Not the device's firmware: a plain program that answers on 127.0.0.1 only, with values from a text table:
//   SNMPv1 agent (UDP, default 161), raw print + PJL (TCP, default 9100), LPR (TCP, default 515),
//   web API (HTTP, default 80), network scan (TCP, default 54921).
// Usage: mono DeviceStandIn.exe [--table FILE] [--jobs DIR] [--snmp-port N] [--raw-port N] [--lpr-port N]
//                              [--community LIST] [--set-community LIST] [--http-port N] [--http-login U:P]
//                              [--scan-port N]
// A port 0 takes a free port; "off" leaves the service out. The "ready" line names the ports taken.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        const string Usage =
@"DeviceStandIn - printer/MFP stand-in on 127.0.0.1
  --table FILE          OID/PJL table (default: device.txt beside the exe); SETs are written back to it
  --jobs DIR            folder for received print jobs (default: ./jobs)
  --snmp-port N|off     SNMP agent, UDP (default 161)
  --raw-port N|off      raw print + PJL, TCP (default 9100)
  --lpr-port N|off      LPR, TCP (default 515)
  --community LIST      communities for GET/GETNEXT, comma separated (default public)
  --set-community LIST  communities for SET (and GET), comma separated (default public,internal,private)
  --http-port N|off     web API /phoenix, /serio_smp over HTTP, TCP (default 80); bodies from http/ beside the exe
  --http-login U:P|off  user:password the web API asks for with HTTP Digest (default off: no login)
  --scan-port N|off     network scan, TCP (default 54921); replies from SCAN table lines, pages http/scan-page.jpg
A port 0 takes a free port. When the default http/scan port is taken, that side stays off. Once listening it prints one line:
  DeviceStandIn ready snmp=<port> raw=<port> lpr=<port> http=<port> scan=<port> table=<file> jobs=<dir>";

        public static int Main(string[] args)
        {
            var opt = new Dictionary<string, string>
            {
                ["--table"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"),
                ["--jobs"] = "jobs",
                ["--snmp-port"] = "161",
                ["--raw-port"] = "9100",
                ["--lpr-port"] = "515",
                ["--community"] = "public",
                ["--set-community"] = "public,internal,private",
                ["--http-port"] = "80",
                ["--http-login"] = "off",
                ["--scan-port"] = "54921",
            };
            var given = new HashSet<string>();
            for (int i = 0; i < args.Length; i++)
            {
                var a = args[i];
                string value = null;
                int eq = a.IndexOf('=');
                if (eq > 0) { value = a.Substring(eq + 1); a = a.Substring(0, eq); }
                if (!opt.ContainsKey(a) || (value == null && i + 1 >= args.Length))
                {
                    Console.Error.WriteLine((a == "--help" || a == "-h" ? "" : "unknown or incomplete option: " + args[i] + "\n") + Usage);
                    return a == "--help" || a == "-h" ? 0 : 2;
                }
                opt[a] = value ?? args[++i];
                given.Add(a);
            }

            try
            {
                var table = new DeviceTable(opt["--table"]);
                var jobs = new JobStore(opt["--jobs"]);
                string snmp = "off", raw = "off", lpr = "off", http = "off", scan = "off";
                var files = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "http");
                if (Port(opt["--snmp-port"]) is int sp)
                {
                    var agent = new SnmpAgent(table, sp, opt["--community"].Split(','), opt["--set-community"].Split(','));
                    agent.Start();
                    snmp = agent.Port.ToString();
                }
                if (Port(opt["--raw-port"]) is int rp)
                {
                    var server = new RawPrintServer(table, jobs, rp);
                    server.Start();
                    raw = server.Port.ToString();
                }
                if (Port(opt["--lpr-port"]) is int lp)
                {
                    var server = new LprServer(jobs, lp);
                    server.Start();
                    lpr = server.Port.ToString();
                }
                // the web API and scan sides are newer: left off when their DEFAULT port is taken (another instance)
                if (Port(opt["--http-port"]) is int hp && Optional(given.Contains("--http-port"), "http", hp,
                        () => new HttpServer(table, jobs, files, hp, opt["--http-login"])) is HttpServer hs)
                {
                    hs.Start();
                    http = hs.Port.ToString();
                }
                if (Port(opt["--scan-port"]) is int cp && Optional(given.Contains("--scan-port"), "scan", cp,
                        () => new ScanServer(table, Path.Combine(files, "scan-page.jpg"), cp)) is ScanServer ss)
                {
                    ss.Start();
                    scan = ss.Port.ToString();
                }
                Console.Out.WriteLine($"DeviceStandIn ready snmp={snmp} raw={raw} lpr={lpr} http={http} scan={scan} table={Path.GetFullPath(opt["--table"])} jobs={jobs.Folder}");
                Console.Out.Flush();
            }
            catch (Exception e) when (e is IOException || e is FormatException || e is System.Net.Sockets.SocketException || e is UnauthorizedAccessException)
            {
                Console.Error.WriteLine("DeviceStandIn: " + e.Message);
                return 1;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static object Optional(bool given, string name, int port, Func<object> create)
        {
            try { return create(); }
            catch (Exception e) when (!given && (e is IOException || e is System.Net.Sockets.SocketException))
            {
                Console.Error.WriteLine($"DeviceStandIn: {name} port {port} not free, {name} side off ({e.Message})");
                return null;
            }
        }

        static int? Port(string text) => text.Equals("off", StringComparison.OrdinalIgnoreCase) ? (int?)null : int.Parse(text);
    }
}
