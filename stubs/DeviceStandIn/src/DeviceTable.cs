// Stand-in for a network printer/MFP (see Program.cs): the device's values, read from a text table.
// SNMP lines:  OID TYPE VALUE   (TYPE: INTEGER, OCTET STRING, OID, IpAddress, Counter, Gauge, TimeTicks, NULL)
// PJL lines:   PJL VERB CATEGORY LINE   (each line adds one reply line to "@PJL VERB CATEGORY")
// SCAN lines:  SCAN LETTER REPLY        (the network scan port's reply text to ESC LETTER)
// A SET (SNMP, or PJL DEFAULT/SET) changes the value and writes the file back in place.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DeviceStandIn
{
    public class SnmpValue
    {
        public byte Tag;
        public byte[] Content;
        public SnmpValue(byte tag, byte[] content) { Tag = tag; Content = content; }
        public BerNode ToNode() => new BerNode(Tag, Content);
    }

    public class DeviceTable
    {
        class Entry { public int[] Arcs; public string Oid; public SnmpValue Value; public int Line; }

        static readonly Dictionary<string, byte> TypeNames = new Dictionary<string, byte>(StringComparer.OrdinalIgnoreCase)
        {
            ["INTEGER"] = BerNode.Integer, ["INTEGER32"] = BerNode.Integer,
            ["OCTET STRING"] = BerNode.OctetString, ["STRING"] = BerNode.OctetString,
            ["OID"] = BerNode.Oid, ["OBJECT IDENTIFIER"] = BerNode.Oid,
            ["IpAddress"] = BerNode.IpAddress,
            ["Counter"] = BerNode.Counter, ["Counter32"] = BerNode.Counter,
            ["Gauge"] = BerNode.Gauge, ["Gauge32"] = BerNode.Gauge, ["Unsigned32"] = BerNode.Gauge,
            ["TimeTicks"] = BerNode.TimeTicks,
            ["NULL"] = BerNode.Null,
        };

        readonly object sync = new object();
        readonly string path;
        readonly List<string> lines;
        readonly List<Entry> entries = new List<Entry>();          // sorted by OID
        readonly Dictionary<string, List<int>> pjl = new Dictionary<string, List<int>>(); // "VERB CATEGORY" -> line numbers
        readonly Dictionary<string, string> scan = new Dictionary<string, string>();     // scan command letter -> reply

        public DeviceTable(string path)
        {
            this.path = path;
            lines = File.ReadAllLines(path, Encoding.UTF8).ToList();
            for (int i = 0; i < lines.Count; i++)
            {
                var line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                try { ParseLine(line, i); }
                catch (Exception e) { throw new FormatException($"{path}:{i + 1}: {e.Message}"); }
            }
            entries.Sort((a, b) => Compare(a.Arcs, b.Arcs));
        }

        public int OidCount => entries.Count;

        void ParseLine(string line, int index)
        {
            var words = line.Split(new[] { ' ', '\t' }, 4, StringSplitOptions.RemoveEmptyEntries);
            if (words[0] == "SCAN")
            {
                if (words.Length < 3) throw new FormatException("SCAN line needs LETTER REPLY");
                scan[words[1]] = line.Substring(4).Trim().Substring(words[1].Length).Trim();
                return;
            }
            if (words[0] == "PJL")
            {
                if (words.Length < 3) throw new FormatException("PJL line needs VERB CATEGORY");
                var key = PjlKey(words[1], words[2]);
                if (!pjl.TryGetValue(key, out var l)) pjl[key] = l = new List<int>();
                l.Add(index);
                return;
            }
            var oid = words[0].Trim('.');
            var rest = line.Substring(line.IndexOf(words[0]) + words[0].Length).Trim();
            var type = TypeNames.Keys.Where(t => rest.StartsWith(t, StringComparison.OrdinalIgnoreCase)
                                                 && (rest.Length == t.Length || rest[t.Length] == ' ' || rest[t.Length] == '\t'))
                                     .OrderByDescending(t => t.Length).FirstOrDefault()
                       ?? throw new FormatException("unknown type in: " + line);
            var value = ParseValue(TypeNames[type], rest.Substring(type.Length).Trim());
            if (entries.Any(e => e.Oid == oid)) throw new FormatException("OID listed twice: " + oid);
            entries.Add(new Entry { Arcs = ParseArcs(oid), Oid = oid, Value = value, Line = index });
        }

        static string PjlKey(string verb, string category) => verb.ToUpperInvariant() + " " + category.ToUpperInvariant();

        public static int[] ParseArcs(string oid) => oid.Trim('.').Split('.').Select(int.Parse).ToArray();

        static int Compare(int[] a, int[] b)
        {
            for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
                if (a[i] != b[i]) return a[i].CompareTo(b[i]);
            return a.Length.CompareTo(b.Length);
        }

        internal static SnmpValue ParseValue(byte tag, string text)
        {
            switch (tag)
            {
                case BerNode.Integer: return new SnmpValue(tag, BerNode.EncodeSigned(int.Parse(text, CultureInfo.InvariantCulture)));
                case BerNode.Counter:
                case BerNode.Gauge:
                case BerNode.TimeTicks: return new SnmpValue(tag, BerNode.EncodeUnsigned(uint.Parse(text, CultureInfo.InvariantCulture)));
                case BerNode.Oid: return new SnmpValue(tag, BerNode.EncodeOid(text));
                case BerNode.IpAddress: return new SnmpValue(tag, System.Net.IPAddress.Parse(text).GetAddressBytes());
                case BerNode.Null: return new SnmpValue(tag, new byte[0]);
                default: return new SnmpValue(tag, ParseBytes(text));
            }
        }

        /// <summary>"quoted text" (escapes \" \\ \r \n \t \xHH; other characters UTF-8), hex:0A 1B ..., or plain text.</summary>
        static byte[] ParseBytes(string text)
        {
            if (text.StartsWith("hex:", StringComparison.OrdinalIgnoreCase))
            {
                var hex = new string(text.Substring(4).Where(Uri.IsHexDigit).ToArray());
                return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
            }
            if (!(text.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\""))) return Encoding.UTF8.GetBytes(text);
            var ms = new MemoryStream();
            for (int i = 1; i < text.Length - 1; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length - 1)
                {
                    char n = text[++i];
                    switch (n)
                    {
                        case 'r': ms.WriteByte(13); break;
                        case 'n': ms.WriteByte(10); break;
                        case 't': ms.WriteByte(9); break;
                        case 'x': ms.WriteByte(Convert.ToByte(text.Substring(i + 1, 2), 16)); i += 2; break;
                        default: ms.WriteByte((byte)n); break;
                    }
                    continue;
                }
                var b = Encoding.UTF8.GetBytes(c.ToString());
                ms.Write(b, 0, b.Length);
            }
            return ms.ToArray();
        }

        public static string FormatValue(SnmpValue v)
        {
            switch (v.Tag)
            {
                case BerNode.Integer: return "INTEGER " + new BerNode(v.Tag, v.Content).AsLong();
                case BerNode.Counter: return "Counter " + new BerNode(v.Tag, v.Content).AsLong();
                case BerNode.Gauge: return "Gauge " + new BerNode(v.Tag, v.Content).AsLong();
                case BerNode.TimeTicks: return "TimeTicks " + new BerNode(v.Tag, v.Content).AsLong();
                case BerNode.Oid: return "OID " + BerNode.DecodeOid(v.Content);
                case BerNode.IpAddress: return "IpAddress " + string.Join(".", v.Content);
                case BerNode.Null: return "NULL";
                case BerNode.OctetString:
                    if (v.Content.All(b => b >= 0x20 && b < 0x7F))
                        return "OCTET STRING \"" + Encoding.ASCII.GetString(v.Content).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                    return "OCTET STRING hex:" + BitConverter.ToString(v.Content).Replace("-", " ");
                default: return $"tag 0x{v.Tag:X2} hex:" + BitConverter.ToString(v.Content).Replace("-", " ");
            }
        }

        public SnmpValue Get(string oid)
        {
            lock (sync) return entries.FirstOrDefault(e => e.Oid == oid.Trim('.'))?.Value;
        }

        /// <summary>The first OID after <paramref name="oid"/> in OID order, or null at the end of the table.</summary>
        public KeyValuePair<string, SnmpValue>? GetNext(string oid)
        {
            var arcs = ParseArcs(oid);
            lock (sync)
            {
                var e = entries.FirstOrDefault(x => Compare(x.Arcs, arcs) > 0);
                return e == null ? (KeyValuePair<string, SnmpValue>?)null : new KeyValuePair<string, SnmpValue>(e.Oid, e.Value);
            }
        }

        public bool Exists(string oid) => Get(oid) != null;

        /// <summary>Changes existing OIDs (all or none are checked by the caller) and writes the file back.</summary>
        public void Set(IEnumerable<KeyValuePair<string, SnmpValue>> values)
        {
            lock (sync)
            {
                foreach (var kv in values)
                {
                    var e = entries.First(x => x.Oid == kv.Key.Trim('.'));
                    e.Value = kv.Value;
                    lines[e.Line] = e.Oid + " " + FormatValue(kv.Value);
                }
                Save();
            }
        }

        /// <summary>The reply lines for "@PJL VERB CATEGORY", or null when the table has none.</summary>
        public List<string> PjlReply(string verb, string category)
        {
            lock (sync)
            {
                if (!pjl.TryGetValue(PjlKey(verb, category), out var idx)) return null;
                return idx.Select(i => lines[i].Trim().Split(new[] { ' ', '\t' }, 4, StringSplitOptions.RemoveEmptyEntries))
                          .Select(w => w.Length > 3 ? w[3] : "").ToList();
            }
        }

        /// <summary>The reply text of the network scan command (table line "SCAN LETTER REPLY"), or null.</summary>
        public string ScanReply(string letter)
        {
            lock (sync) return scan.TryGetValue(letter, out var r) ? r : null;
        }

        /// <summary>Sets the one-line PJL value "VERB CATEGORY" (e.g. after "@PJL DEFAULT X=Y", DINQUIRE X answers Y).</summary>
        public void SetPjl(string verb, string category, string value)
        {
            lock (sync)
            {
                var key = PjlKey(verb, category);
                var text = "PJL " + key + " " + value;
                if (pjl.TryGetValue(key, out var idx))
                {
                    lines[idx[0]] = text;
                    for (int i = idx.Count - 1; i > 0; i--) lines[idx[i]] = "# (replaced by a PJL set) " + lines[idx[i]];
                    idx.RemoveRange(1, idx.Count - 1);
                }
                else
                {
                    lines.Add(text);
                    pjl[key] = new List<int> { lines.Count - 1 };
                }
                Save();
            }
        }

        void Save()
        {
            var tmp = path + ".tmp";
            File.WriteAllLines(tmp, lines, new UTF8Encoding(false));
            if (File.Exists(path)) File.Delete(path);
            File.Move(tmp, path);
        }
    }
}
