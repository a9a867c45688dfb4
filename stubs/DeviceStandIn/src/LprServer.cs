// Stand-in for a network printer/MFP (see Program.cs): its LPR/LPD port (TCP 515, RFC 1179).
// "Receive a printer job" stores the control file and each data file as "NNNN-lpr-<queue>-<file name>"
// (one number per job); queue-state requests answer "no entries".
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DeviceStandIn
{
    public class LprServer
    {
        readonly JobStore jobs;
        readonly TcpListener listener;

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public LprServer(JobStore jobs, int port)
        {
            this.jobs = jobs;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        public void Start() => Accept.Loop("lpr", listener.AcceptTcpClient, Serve);

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    var s = client.GetStream();
                    var cmd = ReadLine(s);
                    if (cmd == null || cmd.Length == 0) return;
                    var queue = cmd.Substring(1).Split(' ')[0];
                    switch (cmd[0])
                    {
                        case '\x02':
                            Ack(s);
                            ReceiveJob(s, queue);
                            break;
                        case '\x03':
                        case '\x04':
                            Log.Write($"LPR queue state \"{queue}\"");
                            var b = Encoding.ASCII.GetBytes("no entries\n");
                            s.Write(b, 0, b.Length);
                            break;
                        default:
                            Log.Write($"LPR command {(int)cmd[0]} \"{queue}\" (nothing to do)");
                            break;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException)
            {
                Log.Write("LPR connection ended: " + e.Message);
            }
        }

        /// <summary>
        /// An RFC 1179 daemon acts on the commands in the control file. Here the control file and
        /// the data files are only kept as raw bytes, their names are not checked against the
        /// cfA/dfA forms, and nothing is read from the control file.
        /// </summary>
        void ReceiveJob(Stream s, string queue)
        {
            var files = new List<KeyValuePair<string, byte[]>>();
            string sub;
            while ((sub = ReadLine(s)) != null && sub.Length > 0)
            {
                if (sub[0] == '\x01') { files.Clear(); Ack(s); Log.Write("LPR job aborted"); continue; }
                var parts = sub.Substring(1).Split(new[] { ' ' }, 2);
                if ((sub[0] != '\x02' && sub[0] != '\x03') || parts.Length < 2 || !long.TryParse(parts[0], out var count))
                {
                    s.WriteByte(1);
                    Log.Write("LPR bad subcommand: " + sub);
                    return;
                }
                Ack(s);
                byte[] data;
                if (count > 0)
                {
                    data = ReadExact(s, (int)count);
                    var end = s.ReadByte();                      // the client's terminating 0 byte
                    if (end != 0) throw new IOException("missing 0 byte after file");
                }
                else
                {
                    var ms = new MemoryStream();                 // length 0: data runs until the connection ends
                    s.CopyTo(ms);
                    data = ms.ToArray();
                }
                Ack(s);
                files.Add(new KeyValuePair<string, byte[]>(parts[1], data));
                if (count == 0) break;
            }
            if (files.Count == 0) return;
            int number = jobs.NextNumber();
            foreach (var f in files)
                Log.Write($"LPR job file stored: {jobs.Save(number, "lpr-" + queue + "-" + f.Key, f.Value)} ({f.Value.Length} bytes)");
        }

        static void Ack(Stream s) { s.WriteByte(0); s.Flush(); }

        static byte[] ReadExact(Stream s, int count)
        {
            var data = new byte[count];
            int got = 0, n;
            while (got < count && (n = s.Read(data, got, count - got)) > 0) got += n;
            if (got < count) throw new IOException($"file cut short ({got} of {count} bytes)");
            return data;
        }

        /// <summary>Reads up to LF (not included); null at the end of the stream.</summary>
        static string ReadLine(Stream s)
        {
            var sb = new StringBuilder();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n') sb.Append((char)b);
            return b < 0 && sb.Length == 0 ? null : sb.ToString();
        }
    }
}
