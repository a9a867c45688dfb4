// Stand-in for a network printer/MFP (see Program.cs): its SNMPv1 agent on UDP (GET, GETNEXT, SET) over the
// device table. v2c requests get the same answers (GETBULK as repeated GETNEXT). Unknown OID: noSuchName.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    public class SnmpAgent
    {
        const int NoError = 0, TooBig = 1, NoSuchName = 2, BadValue = 3, GenErr = 5;

        readonly DeviceTable table;
        readonly string[] readCommunities, setCommunities;
        readonly UdpClient udp;

        public int Port => ((IPEndPoint)udp.Client.LocalEndPoint).Port;

        public SnmpAgent(DeviceTable table, int port, string[] readCommunities, string[] setCommunities)
        {
            this.table = table;
            this.readCommunities = readCommunities;
            this.setCommunities = setCommunities;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        }

        public void Start() => new Thread(Loop) { IsBackground = true, Name = "snmp" }.Start();

        void Loop()
        {
            while (true)
            {
                var remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = udp.Receive(ref remote); }
                catch (SocketException) { continue; }
                try
                {
                    var reply = Handle(data);
                    if (reply != null) udp.Send(reply, reply.Length, remote);
                }
                catch (Exception e)
                {
                    Log.Write($"SNMP bad packet from {remote}: {e.Message}");
                }
            }
        }

        byte[] Handle(byte[] data)
        {
            var msg = BerNode.Decode(data, data.Length);
            if (msg.Tag != BerNode.Sequence || msg.Children.Count < 3) throw new FormatException("not an SNMP message");
            var version = msg.Children[0].AsLong();
            var community = System.Text.Encoding.UTF8.GetString(msg.Children[1].Content);
            var pdu = msg.Children[2];
            if (pdu.Children.Count < 4) throw new FormatException("short PDU");
            var requestId = pdu.Children[0].AsLong();
            var varbinds = pdu.Children[3].Children;
            var oids = varbinds.Select(vb => BerNode.DecodeOid(vb.Children[0].Content)).ToList();

            bool isSet = pdu.Tag == BerNode.SetRequest;
            var allowed = isSet ? setCommunities : readCommunities.Concat(setCommunities);
            if (!allowed.Contains(community))
            {
                Log.Write($"SNMP {Name(pdu.Tag)} with community \"{community}\" refused (no answer)");
                return null;
            }

            int status = NoError, index = 0;
            var outBinds = new List<BerNode>();
            switch (pdu.Tag)
            {
                case BerNode.GetRequest:
                    for (int i = 0; i < oids.Count && status == NoError; i++)
                    {
                        var v = table.Get(oids[i]);
                        // For SNMPv2c requests too, a missing OID gives the error status
                        // noSuchName. A v2c agent would keep noError and put a noSuchObject or
                        // noSuchInstance value into that varbind.
                        if (v == null) { status = NoSuchName; index = i + 1; }
                        else outBinds.Add(Bind(oids[i], v));
                    }
                    break;
                case BerNode.GetNextRequest:
                    for (int i = 0; i < oids.Count && status == NoError; i++)
                    {
                        var next = table.GetNext(oids[i]);
                        // When a GETNEXT runs past the table's end, a v2c agent would answer
                        // endOfMibView in the varbind, not a noSuchName error status.
                        if (next == null) { status = NoSuchName; index = i + 1; }
                        else outBinds.Add(Bind(next.Value.Key, next.Value.Value));
                    }
                    break;
                // GETBULK is served whatever the message version, though SNMPv1 has no such PDU.
                // Results come repeater by repeater, with all repetitions of one OID before the
                // next. The standard lists them repetition by repetition across the repeaters.
                case BerNode.GetBulkRequest:
                    {
                        int nonRep = (int)Math.Max(0, pdu.Children[1].AsLong()), maxRep = (int)Math.Max(0, pdu.Children[2].AsLong());
                        for (int i = 0; i < oids.Count; i++)
                        {
                            var cur = oids[i];
                            for (int r = 0; r < (i < nonRep ? 1 : maxRep); r++)
                            {
                                var next = table.GetNext(cur);
                                if (next == null) { outBinds.Add(new BerNode(BerNode.Sequence, new BerNode(BerNode.Oid, BerNode.EncodeOid(cur)), new BerNode(0x82))); break; }
                                outBinds.Add(Bind(next.Value.Key, next.Value.Value));
                                cur = next.Value.Key;
                            }
                        }
                        break;
                    }
                case BerNode.SetRequest:
                    for (int i = 0; i < oids.Count && status == NoError; i++)
                    {
                        var old = table.Get(oids[i]);
                        var nv = varbinds[i].Children[1];
                        if (old == null) { status = NoSuchName; index = i + 1; }
                        else if (old.Tag != nv.Tag) { status = BadValue; index = i + 1; }
                    }
                    if (status == NoError)
                        table.Set(oids.Select((o, i) => new KeyValuePair<string, SnmpValue>(o, new SnmpValue(varbinds[i].Children[1].Tag, varbinds[i].Children[1].Content))));
                    break;
                default:
                    status = GenErr; index = 0;
                    break;
            }

            // On an error, and for a SET, the request's varbinds are returned as they came.
            if (status != NoError || isSet) outBinds = varbinds;
            Log.Write($"SNMP {Name(pdu.Tag)} {string.Join(", ", isSet ? oids.Select((o, i) => o + " = " + DeviceTable.FormatValue(new SnmpValue(varbinds[i].Children[1].Tag, varbinds[i].Children[1].Content))) : oids)}"
                      + (status == NoError ? (isSet ? " -> ok" : " -> " + string.Join(", ", outBinds.Select(Describe))) : $" -> error {status} at {index}"));

            var response = new BerNode(BerNode.Sequence,
                BerNode.Int(version),
                new BerNode(BerNode.OctetString, msg.Children[1].Content),
                new BerNode(BerNode.GetResponse, BerNode.Int(requestId), BerNode.Int(status), BerNode.Int(index),
                    new BerNode(BerNode.Sequence, outBinds.ToArray())));
            var bytes = response.Encode();
            if (bytes.Length > 1472)
            {
                response.Children[2] = new BerNode(BerNode.GetResponse, BerNode.Int(requestId), BerNode.Int(TooBig), BerNode.Int(0),
                    new BerNode(BerNode.Sequence, varbinds.ToArray()));
                bytes = response.Encode();
            }
            return bytes;
        }

        static BerNode Bind(string oid, SnmpValue v) => new BerNode(BerNode.Sequence, new BerNode(BerNode.Oid, BerNode.EncodeOid(oid)), v.ToNode());

        static string Describe(BerNode vb) => BerNode.DecodeOid(vb.Children[0].Content) + " = " + DeviceTable.FormatValue(new SnmpValue(vb.Children[1].Tag, vb.Children[1].Content));

        static string Name(byte tag) =>
            tag == BerNode.GetRequest ? "GET" : tag == BerNode.GetNextRequest ? "GETNEXT" : tag == BerNode.SetRequest ? "SET" : tag == BerNode.GetBulkRequest ? "GETBULK" : $"PDU 0x{tag:X2}";
    }
}
