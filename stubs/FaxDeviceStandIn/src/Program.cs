// Stand-in for the fax side of the network MFP that PC-FAX receive talks to (no firmware, no modem):
// an SNMPv1 agent for the values in its table (SETs kept, the PC-FAX registration remembered), on the
// command "fax" the device's UDP notice to the registered PC, and on TCP the device (DCE) side of the
// AT dialogue: replies from the table, pages read from a sample T.4 file. Binds the --ip given (loopback).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FaxDeviceStandIn
{
    internal static class Program
    {
        private const string RegistrationOid = "1.3.6.1.4.1.2435.2.3.9.2.101.2.12.3.0";

        private static readonly Dictionary<string, string> table = new Dictionary<string, string>();
        private static readonly object logLock = new object();
        private static IPAddress ip = IPAddress.Loopback;
        private static string notifyHost = "127.0.0.1";
        private static byte[] pageData;
        private static int pages = 2;
        private static string registration = string.Empty;
        private static volatile bool faxPending;

        private static int Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string tablePath = Path.Combine(dir, "fax.txt");
            string pagePath = Path.Combine(dir, "page.g3");
            int snmpPort = 161, faxPort = 54923;
            List<string> replies = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--ip": ip = IPAddress.Parse(args[i + 1]); break;
                    case "--snmp-port": snmpPort = int.Parse(args[i + 1]); break;
                    case "--fax-port": faxPort = int.Parse(args[i + 1]); break;
                    case "--notify-host": notifyHost = args[i + 1]; break;
                    case "--table": tablePath = args[i + 1]; break;
                    case "--page": pagePath = args[i + 1]; break;
                    case "--pages": pages = int.Parse(args[i + 1]); break;
                    case "--reply": replies.Add(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        return 2;
                }
            }
            foreach (string line in File.ReadAllLines(tablePath).Concat(replies))
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq <= 0)
                {
                    continue;
                }
                table[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            pageData = File.ReadAllBytes(pagePath);

            UdpClient snmp = new UdpClient(new IPEndPoint(ip, snmpPort));
            TcpListener fax = new TcpListener(ip, faxPort);
            fax.Start();
            new Thread(() => SnmpLoop(snmp)) { IsBackground = true }.Start();
            new Thread(() => FaxLoop(fax)) { IsBackground = true }.Start();
            Log("FaxDeviceStandIn ready ip=" + ip + " snmp=" + ((IPEndPoint)snmp.Client.LocalEndPoint).Port + " fax=" + ((IPEndPoint)fax.LocalEndpoint).Port);

            string command;
            while ((command = Console.ReadLine()) != null)
            {
                if (command.Trim() == "fax")
                {
                    SendNotice();
                }
                else if (command.Trim() == "quit")
                {
                    break;
                }
            }
            return 0;
        }

        private static void Log(string text)
        {
            lock (logLock)
            {
                Console.WriteLine(text);
                Console.Out.Flush();
            }
        }

        /// <summary>
        /// UDP notice of an incoming fax to the host registered over SNMP (sent to --notify-host,
        /// from the device address, naming the registered host).
        /// </summary>
        private static void SendNotice()
        {
            string host = registration.Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("HOST="));
            if (host == null || registration.Contains("DURATION=0;"))
            {
                Log("NOTICE not sent: no PC registered");
                return;
            }
            int port = int.Parse(host.Substring(host.LastIndexOf(':') + 1));
            faxPending = true;
            using (UdpClient udp = new UdpClient(new IPEndPoint(ip, 0)))
            {
                byte[] text = Encoding.ASCII.GetBytes(host);
                udp.Send(text, text.Length, new IPEndPoint(IPAddress.Parse(notifyHost), port));
            }
            Log("NOTICE sent " + host + " to " + notifyHost + ":" + port);
        }

        // ---------------- SNMP ----------------

        private static void SnmpLoop(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] request = udp.Receive(ref from);
                try
                {
                    byte[] reply = SnmpReply(request);
                    udp.Send(reply, reply.Length, from);
                }
                catch (Exception ex)
                {
                    Log("SNMP bad request: " + ex.Message);
                }
            }
        }

        private static int ReadLength(byte[] b, ref int p)
        {
            int len = b[p++];
            if (len < 0x80)
            {
                return len;
            }
            int n = len & 0x7F, value = 0;
            for (int i = 0; i < n; i++)
            {
                value = (value << 8) | b[p++];
            }
            return value;
        }

        /// <summary>Reads one TLV at p: its tag, and the range of its contents.</summary>
        private static byte ReadTlv(byte[] b, ref int p, out int start, out int length)
        {
            byte tag = b[p++];
            length = ReadLength(b, ref p);
            start = p;
            p += length;
            return tag;
        }

        private static byte[] SnmpReply(byte[] req)
        {
            int p = 0, s, l;
            ReadTlv(req, ref p, out s, out l);
            p = s;
            ReadTlv(req, ref p, out s, out l);
            byte[] version = req.Skip(s).Take(l).ToArray();
            ReadTlv(req, ref p, out s, out l);
            string community = Encoding.UTF8.GetString(req, s, l);
            byte pduType = ReadTlv(req, ref p, out s, out l);
            p = s;
            ReadTlv(req, ref p, out s, out l);
            byte[] requestId = req.Skip(s).Take(l).ToArray();
            ReadTlv(req, ref p, out s, out l);
            ReadTlv(req, ref p, out s, out l);
            ReadTlv(req, ref p, out s, out l);
            int end = s + l;
            p = s;
            List<byte[]> bindings = new List<byte[]>();
            while (p < end)
            {
                ReadTlv(req, ref p, out s, out l);
                int q = s;
                int os, ol, vs, vl;
                ReadTlv(req, ref q, out os, out ol);
                byte vtag = ReadTlv(req, ref q, out vs, out vl);
                string oid = DecodeOid(req, os, ol);
                byte[] value;
                // Only SET (0xA3) is told apart, so a GetNextRequest is answered like a GET of the
                // OID it names and returns that OID's own value, while a standard SNMP agent
                // answers GetNext with the next OID in order.
                if (pduType == 0xA3)
                {
                    string text = Encoding.UTF8.GetString(req, vs, vl);
                    // Whatever type the SET carries, its content bytes are stored as UTF-8 text
                    // with the "s:" prefix, so a later GET returns an OCTET STRING even for an
                    // INTEGER that was set; a standard agent keeps the type of the object.
                    table[oid] = "s:" + text;
                    if (oid == RegistrationOid)
                    {
                        registration = text;
                    }
                    Log("SNMP SET " + oid + " = " + text + " (" + community + ")");
                    value = Tlv(vtag, req.Skip(vs).Take(vl).ToArray());
                }
                else
                {
                    string entry;
                    table.TryGetValue(oid, out entry);
                    value = entry == null ? new byte[] { 0x80, 0 } : EncodeValue(entry);
                    Log("SNMP GET " + oid + " = " + (entry ?? "noSuchObject"));
                }
                bindings.Add(Tlv(0x30, Tlv(0x06, req.Skip(os).Take(ol).ToArray()).Concat(value).ToArray()));
            }
            byte[] pdu = Tlv(0x02, requestId).Concat(Tlv(0x02, new byte[] { 0 })).Concat(Tlv(0x02, new byte[] { 0 }))
                .Concat(Tlv(0x30, bindings.SelectMany(x => x).ToArray())).ToArray();
            byte[] message = Tlv(0x02, version).Concat(Tlv(0x04, Encoding.UTF8.GetBytes(community))).Concat(Tlv(0xA2, pdu)).ToArray();
            return Tlv(0x30, message);
        }

        private static byte[] EncodeValue(string entry)
        {
            if (entry.StartsWith("i:"))
            {
                int v = int.Parse(entry.Substring(2));
                List<byte> bytes = new List<byte>();
                do
                {
                    bytes.Insert(0, (byte)(v & 0xFF));
                    v >>= 8;
                } while (v > 0);
                if ((bytes[0] & 0x80) != 0)
                {
                    bytes.Insert(0, 0);
                }
                return Tlv(0x02, bytes.ToArray());
            }
            return Tlv(0x04, Encoding.UTF8.GetBytes(entry.StartsWith("s:") ? entry.Substring(2) : entry));
        }

        private static string DecodeOid(byte[] b, int s, int l)
        {
            List<long> parts = new List<long> { b[s] / 40, b[s] % 40 };
            long value = 0;
            for (int i = s + 1; i < s + l; i++)
            {
                value = (value << 7) | (uint)(b[i] & 0x7F);
                if ((b[i] & 0x80) == 0)
                {
                    parts.Add(value);
                    value = 0;
                }
            }
            return string.Join(".", parts);
        }

        private static byte[] Tlv(byte tag, byte[] content)
        {
            List<byte> bytes = new List<byte> { tag };
            int len = content.Length;
            if (len < 0x80)
            {
                bytes.Add((byte)len);
            }
            else if (len < 0x100)
            {
                bytes.Add(0x81);
                bytes.Add((byte)len);
            }
            else
            {
                bytes.Add(0x82);
                bytes.Add((byte)(len >> 8));
                bytes.Add((byte)len);
            }
            bytes.AddRange(content);
            return bytes.ToArray();
        }

        // ---------------- AT dialogue ----------------

        private static void FaxLoop(TcpListener listener)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                bool forFax = faxPending;
                faxPending = false;
                new Thread(() => Dialogue(client, forFax)) { IsBackground = true }.Start();
            }
        }

        private static void Send(NetworkStream stream, string lines)
        {
            byte[] data = Encoding.UTF8.GetBytes(string.Concat(lines.Split('|').Select(x => "\r\n" + x + "\r\n")));
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        private static void Dialogue(TcpClient client, bool forFax)
        {
            int page = 0;
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    Log("CONNECTED " + (forFax ? "fax" : "setup"));
                    Send(stream, table[forFax ? "greeting.fax" : "greeting.setup"]);
                    List<byte> line = new List<byte>();
                    int b;
                    while ((b = stream.ReadByte()) >= 0)
                    {
                        if (b == 0x12)
                        {
                            page++;
                            Log("DC2: page " + page);
                            SendPage(stream, page < pages ? "page.more" : "page.last");
                            continue;
                        }
                        if (b != '\r')
                        {
                            line.Add((byte)b);
                            continue;
                        }
                        string command = Command(line.ToArray());
                        line.Clear();
                        Log("AT " + command);
                        if (command.StartsWith("AT+FDR"))
                        {
                            Send(stream, table[page < pages ? "fdr.page" : "fdr.end"]);
                            continue;
                        }
                        string key = table.Keys.Where(k => k.StartsWith("AT") && command.StartsWith(k)).OrderByDescending(k => k.Length).FirstOrDefault();
                        Send(stream, key == null ? "ERROR" : table[key]);
                    }
                    Log("CLOSED");
                }
            }
            catch (Exception ex)
            {
                Log("CLOSED " + ex.Message);
            }
        }

        /// <summary>
        /// Command text; in the network forms (AT+BRFAXQUERY1, START1, RECEIVEOFF1) the byte after
        /// the 1 is the length of the PC name that follows.
        /// </summary>
        private static string Command(byte[] line)
        {
            string text = Encoding.ASCII.GetString(line);
            foreach (string form in new[] { "AT+BRFAXQUERY1", "AT+BRFAXSTART1", "AT+BRFAXRECEIVEOFF1" })
            {
                if (text.StartsWith(form) && line.Length > form.Length)
                {
                    int count = line[form.Length] == 0x7D ? 13 : line[form.Length];
                    string name = Encoding.UTF8.GetString(line, form.Length + 1, line.Length - form.Length - 1);
                    return form + " name=" + name + " length=" + count;
                }
            }
            return text;
        }

        /// <summary>
        /// One page: the sample data with each DLE doubled, DLE ETX, then the page status lines.
        /// </summary>
        private static void SendPage(NetworkStream stream, string statusKey)
        {
            List<byte> data = new List<byte>();
            foreach (byte b in pageData)
            {
                data.Add(b);
                if (b == 0x10)
                {
                    data.Add(0x10);
                }
            }
            data.Add(0x10);
            data.Add(0x03);
            stream.Write(data.ToArray(), 0, data.Count);
            Send(stream, table[statusKey]);
        }
    }
}
