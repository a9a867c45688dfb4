// Stand-in for a network printer/MFP (see Program.cs): its raw print port (TCP 9100) with the PJL interpreter.
// Each connection that carries print data is stored as one job file "NNNN-raw.prn" (all bytes as received).
// PJL lines (between UELs, up to "@PJL ENTER LANGUAGE") are answered from the device table:
//   @PJL INFO|INQUIRE|DINQUIRE X  -> "@PJL <same> X" CRLF, the table's lines "PJL <VERB> X ...", FF
//                                    ("?" when the table has none)
//   @PJL USTATUS X=ON|VERBOSE     -> the table's "PJL USTATUS X" reply at once
//   @PJL SET NOTIFYX=ON           -> the table's "PJL INFO X" reply at once
//   @PJL DEFAULT X=V              -> kept: "PJL DINQUIRE X V" is written to the table
//   @PJL ECHO text                -> "@PJL ECHO text" CRLF FF
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace DeviceStandIn
{
    public class RawPrintServer
    {
        static readonly byte[] Uel = Encoding.ASCII.GetBytes("\x1b%-12345X");
        static readonly byte[] PjlPrefix = Encoding.ASCII.GetBytes("@PJL");

        readonly DeviceTable table;
        readonly JobStore jobs;
        readonly TcpListener listener;

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public RawPrintServer(DeviceTable table, JobStore jobs, int port)
        {
            this.table = table;
            this.jobs = jobs;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        public void Start() => Accept.Loop("raw", listener.AcceptTcpClient, Serve);

        void Serve(TcpClient client)
        {
            var all = new MemoryStream();
            var pending = new List<byte>();
            bool pjlMode = true, hadData = false;
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var buf = new byte[65536];
                    int n;
                    while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                    {
                        all.Write(buf, 0, n);
                        for (int i = 0; i < n; i++) pending.Add(buf[i]);
                        Process(pending, ref pjlMode, ref hadData, false, stream);
                    }
                    Process(pending, ref pjlMode, ref hadData, true, stream);
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException)
            {
                Log.Write("RAW connection ended: " + e.Message);
            }
            if (hadData)
                Log.Write($"RAW job stored: {jobs.Save(jobs.NextNumber(), "raw.prn", all.ToArray())} ({all.Length} bytes)");
            else if (all.Length > 0)
                Log.Write($"RAW connection with PJL only ({all.Length} bytes), no job stored");
        }

        void Process(List<byte> p, ref bool pjlMode, ref bool hadData, bool atEnd, Stream reply)
        {
            while (p.Count > 0)
            {
                if (!pjlMode)
                {
                    int uel = IndexOf(p, Uel);
                    if (uel < 0)
                    {
                        int keep = atEnd ? 0 : Math.Min(p.Count, Uel.Length - 1);
                        if (p.Count - keep > 0) hadData = true;
                        p.RemoveRange(0, p.Count - keep);
                        return;
                    }
                    if (uel > 0) hadData = true;
                    p.RemoveRange(0, uel + Uel.Length);
                    pjlMode = true;
                    continue;
                }
                if (p[0] == '\r' || p[0] == '\n' || p[0] == '\f' || p[0] == ' ' || p[0] == '\t' || p[0] == 0) { p.RemoveAt(0); continue; }
                if (StartsWith(p, Uel)) { p.RemoveRange(0, Uel.Length); continue; }
                if (StartsWith(p, PjlPrefix))
                {
                    int nl = p.IndexOf((byte)'\n');
                    if (nl < 0 && !atEnd) return;
                    int len = nl < 0 ? p.Count : nl + 1;
                    var line = Encoding.ASCII.GetString(p.GetRange(0, len).ToArray()).Trim();
                    p.RemoveRange(0, len);
                    if (HandlePjl(line, reply)) pjlMode = false;
                    continue;
                }
                if (!atEnd && (IsPrefixOf(p, Uel) || IsPrefixOf(p, PjlPrefix))) return;
                pjlMode = false;   // print data without (more) PJL
            }
        }

        /// <summary>Answers one PJL line; true when it enters a printer language (data follows).</summary>
        bool HandlePjl(string line, Stream reply)
        {
            var cmd = Regex.Replace(line.Substring(4).Trim(), @"\s*=\s*", "=");
            var words = cmd.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            Log.Write("PJL " + line);
            if (words.Length == 0) return false;
            var verb = words[0].ToUpperInvariant();
            switch (verb)
            {
                // Any ENTER line switches to data, and the language it names is ignored. The data
                // up to the next UEL is only kept as job bytes and is never interpreted or
                // printed.
                case "ENTER":
                    return true;
                case "INFO":
                case "INQUIRE":
                case "DINQUIRE":
                    if (words.Length < 2) return false;
                    Send(reply, verb, words[1], table.PjlReply(verb, words[1]) ?? new List<string> { "?" });
                    return false;
                // Only one reply goes out, right away. A PJL printer with USTATUS enabled keeps
                // sending unsolicited status messages as its state changes, which never happens
                // here.
                case "USTATUS":
                    {
                        var kv = words.Length > 1 ? words[1].Split('=') : new string[0];
                        if (kv.Length == 2 && kv[1].ToUpperInvariant() != "OFF")
                        {
                            var body = table.PjlReply("USTATUS", kv[0]);
                            if (body != null) Send(reply, "USTATUS", kv[0], body);
                        }
                        return false;
                    }
                // Apart from NOTIFY variables, SET changes nothing here, so a later INQUIRE still
                // gets the table's value. A PJL printer would set the variable in its current
                // environment.
                case "SET":
                    {
                        var kv = words.Length > 1 ? words[1].Split('=') : new string[0];
                        if (kv.Length == 2 && kv[0].ToUpperInvariant().StartsWith("NOTIFY") && kv[1].ToUpperInvariant() != "OFF")
                        {
                            var category = kv[0].Substring(6);
                            var body = table.PjlReply("INFO", category);
                            if (body != null) Send(reply, "INFO", category, body);
                        }
                        return false;
                    }
                case "DEFAULT":
                    {
                        var rest = string.Join(" ", words.Skip(1));
                        int eq = rest.IndexOf('=');
                        if (eq > 0) table.SetPjl("DINQUIRE", rest.Substring(0, eq).Split(' ').Last(), rest.Substring(eq + 1));
                        return false;
                    }
                case "ECHO":
                    Write(reply, line + "\r\n\f");
                    return false;
                default:
                    return false;
            }
        }

        static void Send(Stream reply, string verb, string category, List<string> body)
        {
            Write(reply, "@PJL " + verb + " " + category.ToUpperInvariant() + "\r\n" + string.Concat(body.Select(l => l + "\r\n")) + "\f");
        }

        static void Write(Stream s, string text)
        {
            var b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
            s.Flush();
            Log.Write("PJL reply " + text.Replace("\r\n", " | ").Replace("\f", "<FF>"));
        }

        static bool StartsWith(List<byte> p, byte[] prefix) => p.Count >= prefix.Length && !prefix.Where((b, i) => p[i] != b).Any();

        static bool IsPrefixOf(List<byte> p, byte[] full) => p.Count < full.Length && !p.Where((b, i) => full[i] != b).Any();

        static int IndexOf(List<byte> p, byte[] pat)
        {
            for (int i = 0; i + pat.Length <= p.Count; i++)
            {
                int j = 0;
                while (j < pat.Length && p[i + j] == pat[j]) j++;
                if (j == pat.Length) return i;
            }
            return -1;
        }
    }
}
