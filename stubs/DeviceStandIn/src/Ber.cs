// Stand-in for a network printer/MFP (see Program.cs): the BER (ASN.1) encoding of SNMPv1 messages.
// Own code, shares nothing with the project's SNMP classes, so that it checks them.
using System;
using System.Collections.Generic;
using System.IO;

namespace DeviceStandIn
{
    /// <summary>One BER element: tag and content bytes; constructed elements hold children.</summary>
    public class BerNode
    {
        public const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, Oid = 0x06, Sequence = 0x30;
        public const byte IpAddress = 0x40, Counter = 0x41, Gauge = 0x42, TimeTicks = 0x43, Opaque = 0x44;
        public const byte GetRequest = 0xA0, GetNextRequest = 0xA1, GetResponse = 0xA2, SetRequest = 0xA3, GetBulkRequest = 0xA5;

        public byte Tag;
        public byte[] Content = new byte[0];
        public List<BerNode> Children = new List<BerNode>();

        public bool IsConstructed => (Tag & 0x20) != 0;

        public BerNode(byte tag) { Tag = tag; }
        public BerNode(byte tag, byte[] content) { Tag = tag; Content = content; }
        public BerNode(byte tag, params BerNode[] children) { Tag = tag; Children.AddRange(children); }

        public static BerNode Int(long v) => new BerNode(Integer, EncodeSigned(v));

        public long AsLong()
        {
            if (Content.Length == 0 || Content.Length > 8) throw new FormatException("bad integer length " + Content.Length);
            long v = (Content[0] & 0x80) != 0 && Tag == Integer ? -1 : 0;
            foreach (var b in Content) v = (v << 8) | b;
            return v;
        }

        public static byte[] EncodeSigned(long v)
        {
            var bytes = new List<byte>();
            do { bytes.Insert(0, (byte)(v & 0xFF)); v >>= 8; }
            while (!((v == 0 && (bytes[0] & 0x80) == 0) || (v == -1 && (bytes[0] & 0x80) != 0)));
            return bytes.ToArray();
        }

        /// <summary>Unsigned 32-bit application types (Counter, Gauge, TimeTicks): leading 0 when the top bit is set.</summary>
        public static byte[] EncodeUnsigned(uint v) => EncodeSigned(v);

        public static byte[] EncodeOid(string oid)
        {
            var parts = Array.ConvertAll(oid.Trim('.').Split('.'), uint.Parse);
            if (parts.Length < 2) throw new FormatException("OID needs two arcs: " + oid);
            var ms = new MemoryStream();
            WriteBase128(ms, parts[0] * 40 + parts[1]);
            for (int i = 2; i < parts.Length; i++) WriteBase128(ms, parts[i]);
            return ms.ToArray();
        }

        static void WriteBase128(Stream s, uint v)
        {
            var tmp = new List<byte> { (byte)(v & 0x7F) };
            v >>= 7;
            while (v != 0) { tmp.Insert(0, (byte)(0x80 | (v & 0x7F))); v >>= 7; }
            foreach (var b in tmp) s.WriteByte(b);
        }

        public static string DecodeOid(byte[] c)
        {
            if (c.Length == 0) throw new FormatException("empty OID");
            var arcs = new List<ulong>();
            ulong v = 0;
            foreach (var b in c)
            {
                v = (v << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) == 0) { arcs.Add(v); v = 0; }
            }
            var first = arcs[0];
            var head = first < 40 ? new[] { 0UL, first } : first < 80 ? new[] { 1UL, first - 40 } : new[] { 2UL, first - 80 };
            arcs.RemoveAt(0);
            arcs.InsertRange(0, head);
            return string.Join(".", arcs);
        }

        public byte[] Encode()
        {
            var ms = new MemoryStream();
            Write(ms);
            return ms.ToArray();
        }

        void Write(Stream s)
        {
            byte[] body = Content;
            if (IsConstructed)
            {
                var inner = new MemoryStream();
                foreach (var c in Children) c.Write(inner);
                body = inner.ToArray();
            }
            s.WriteByte(Tag);
            WriteLength(s, body.Length);
            s.Write(body, 0, body.Length);
        }

        static void WriteLength(Stream s, int len)
        {
            if (len < 0x80) { s.WriteByte((byte)len); return; }
            var tmp = new List<byte>();
            while (len > 0) { tmp.Insert(0, (byte)(len & 0xFF)); len >>= 8; }
            s.WriteByte((byte)(0x80 | tmp.Count));
            foreach (var b in tmp) s.WriteByte(b);
        }

        public static BerNode Decode(byte[] data, ref int pos, int end)
        {
            if (pos + 2 > end) throw new FormatException("truncated element");
            // The tag is read as a single byte, so a high-tag-number tag, whose number continues
            // in further bytes, is not decoded as BER allows.
            var node = new BerNode(data[pos++]);
            int len = data[pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                // The indefinite form (0x80) and lengths of more than three bytes are rejected,
                // whereas BER allows the indefinite form for constructed elements and up to 126
                // length bytes.
                if (n == 0 || n > 3 || pos + n > end) throw new FormatException("bad length");
                len = 0;
                for (int i = 0; i < n; i++) len = (len << 8) | data[pos++];
            }
            if (pos + len > end) throw new FormatException("length beyond data");
            if (node.IsConstructed)
            {
                int cend = pos + len;
                while (pos < cend) node.Children.Add(Decode(data, ref pos, cend));
            }
            else
            {
                node.Content = new byte[len];
                Array.Copy(data, pos, node.Content, 0, len);
                pos += len;
            }
            return node;
        }

        public static BerNode Decode(byte[] data, int length)
        {
            int pos = 0;
            var n = Decode(data, ref pos, length);
            return n;
        }
    }
}
