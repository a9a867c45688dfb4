/*
 * Builds and parses SNMP messages as a tree of ASN.1 nodes: a root sequence of version, community
 * string and a PDU whose varbind list pairs each OID with a value. Two constructors build outgoing
 * messages, and ReadPacket encodes the tree to bytes. The byte-array constructor parses a reply
 * and leaves _packet null on any failure, which IsValidPacket reports. The getters reach the PDU
 * as the third child of the root and swallow malformed shapes, returning null, an empty list or
 * the stored field values.
 */
using System;
using System.Collections.Generic;

using System.IO;

using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Network.Snmp.SnmpCore
{
    public class BrSnmpPacket
    {
        /// <summary>
        /// GetError casts the PDU's error-status field straight to this enum, so the values must
        /// stay equal to the protocol's numeric codes; a status outside 0 to 5 casts to an unnamed
        /// enum value.
        /// </summary>
        public enum SnmpPacketError
        {
            NoError = 0,
            TooLargeMessage = 1,
            NoSuchName = 2,
            DataTypeMismatch = 3,
            TryToSetReadOnlyData = 4,
            GeneralError = 5
        }


        /// <summary>
        /// 0 is the version number SNMPv1 uses. This and the other request fields are set only by
        /// the building constructors; a parsed packet keeps these defaults and exposes its values
        /// through the tree instead.
        /// </summary>
        private int _version = 0;
        public string ReceiveFrom { get; set; }

        private string _community = "public";
        private int _requestID = 0;
        private int _error = 0;
        private int _errorIndex = 0;
        /// <summary>
        /// Root of the message tree; null means the packet is invalid. The getters read the tree
        /// whenever it is present and fall back to the fields only when it is null.
        /// </summary>
        private Norvirex.Common.DeviceControl.BrAsn1Node _packet = null;

        /// <summary>
        /// A decode error, or a root that is not a sequence, is swallowed and leaves _packet null,
        /// so callers must check IsValidPacket before reading values.
        /// </summary>
        public BrSnmpPacket(byte[] packet)
        {
            try
            {
                Norvirex.Common.DeviceControl.BrAsn1Node packetNode = null;
                using (MemoryStream stream = new MemoryStream(packet))
                {
                    packetNode = Norvirex.Common.DeviceControl.BrAsn1Node.DecodeFromStream(stream);
                }
                Norvirex.Common.DeviceControl.BrAsn1Sequence packetSequence = packetNode as Norvirex.Common.DeviceControl.BrAsn1Sequence;
                if (null != packetSequence)
                {
                    _packet = packetSequence;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a GetRequest in which every varbind carries an ASN.1 Null in place of a value.
        /// The varbinds keep the order of mibs, and an empty list gives an empty varbind sequence.
        /// </summary>
        public BrSnmpPacket(int requestID, List<BrMIB> mibs, int version = 0, string community = "public")
        {
            _version = version;
            _community = community;
            _error = 0;
            _errorIndex = 0;
            _requestID = requestID;

            Norvirex.Common.DeviceControl.BrAsn1Sequence packet = new Norvirex.Common.DeviceControl.BrAsn1Sequence();
            packet.AddChildren(new BrAsn1Integer(version));
            packet.AddChildren(new BrAsn1OctetString(community));
            Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit pdu = new Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit(Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit.Function.GetRequest, _requestID, _error, _errorIndex);
            Norvirex.Common.DeviceControl.BrAsn1Sequence varBindSeq = new Norvirex.Common.DeviceControl.BrAsn1Sequence();
            foreach (BrMIB mib in mibs)
            {
                Norvirex.Common.DeviceControl.BrAsn1Sequence varBind = new Norvirex.Common.DeviceControl.BrAsn1Sequence();
                varBind.AddChildren(new BrAsn1Object(mib.Octets, mib.Length));
                varBind.AddChildren(new BrAsn1Null());
                varBindSeq.AddChildren(varBind);
            }
            pdu.AddChildren(varBindSeq);
            packet.AddChildren(pdu);
            // Called only once every child is attached, so the lengths are worked out from the
            // complete tree.
            packet.RecalcLength();
            _packet = packet;
        }

        /// <summary>
        /// Uses the same layout as the GetRequest constructor, but the caller supplies the PDU
        /// function and each varbind's value node.
        /// </summary>
        public BrSnmpPacket(BrAsn1ProtocolDataUnit.Function func, int requestID, List<KeyValuePair<BrMIB, Norvirex.Common.DeviceControl.BrAsn1Node>> varbinds, int version = 0, string community = "public")
        {
            _version = version;
            _community = community;
            _error = 0;
            _errorIndex = 0;
            _requestID = requestID;

            Norvirex.Common.DeviceControl.BrAsn1Sequence packet = new Norvirex.Common.DeviceControl.BrAsn1Sequence();
            packet.AddChildren(new BrAsn1Integer(_version));
            packet.AddChildren(new BrAsn1OctetString(_community));
            Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit pdu = new Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit(func, _requestID, _error, _errorIndex);
            Norvirex.Common.DeviceControl.BrAsn1Sequence varBindSeq = new Norvirex.Common.DeviceControl.BrAsn1Sequence();
            foreach (KeyValuePair<BrMIB, Norvirex.Common.DeviceControl.BrAsn1Node> pair in varbinds)
            {
                Norvirex.Common.DeviceControl.BrAsn1Sequence varBind = new Norvirex.Common.DeviceControl.BrAsn1Sequence();
                varBind.AddChildren(new BrAsn1Object(pair.Key.Octets, pair.Key.Length));
                varBind.AddChildren(pair.Value);
                varBindSeq.AddChildren(varBind);
            }
            pdu.AddChildren(varBindSeq);
            packet.AddChildren(pdu);
            packet.RecalcLength();
            _packet = packet;
        }

        public bool IsValidPacket()
        {
            return (null != _packet);
        }

        /// <summary>
        /// Encodes the tree into a memory stream, rewinds it and copies it out in one read. _packet
        /// is used without a null check, so call this only on a valid packet.
        /// </summary>
        public byte[] ReadPacket()
        {
            byte[] ret = null;
            using (MemoryStream stream = new MemoryStream())
            {
                _packet.EncodeToStream(stream);
                stream.Seek(0, SeekOrigin.Begin);
                ret = new byte[stream.Length];
                stream.Read(ret, 0, ret.Length);
            }
            return ret;
        }

        /// <summary>
        /// Returns the node length reported by the root, cast to int, or 0 for an invalid packet.
        /// </summary>
        public int GetLength()
        {
            if (null != _packet)
            {
                return (int)(_packet.GetNodeLength());
            }
            return 0;
        }


        /// <summary>
        /// Returns the decoded value of the first varbind whose OID bytes equal mib.Octets, or null
        /// when none matches or the packet lacks the expected shape. For example, mib octets
        /// {1,3,6,1} do not match a varbind OID {1,3,6}, because the lengths differ before any byte
        /// is compared.
        /// </summary>
        public object GetOIDObject(BrMIB mib)
        {
            try
            {
                // Child 0 is the version, child 1 the community and child 2 the PDU; a cast that
                // fails here is caught and gives null.
                Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit response = (Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit)(((Norvirex.Common.DeviceControl.BrAsn1Sequence)_packet).Children[2]);
                foreach (Norvirex.Common.DeviceControl.BrAsn1Sequence varbind in response.VarBinds)
                {
                    Norvirex.Common.DeviceControl.BrAsn1Object varbindByte = (Norvirex.Common.DeviceControl.BrAsn1Object)(varbind.Children[0]);
                    // Only an OID of the same length can match; the first match wins.
                    bool notFound = varbindByte.Object.Length != mib.Octets.Length;
                    for (int i = 0; !notFound && i < mib.Octets.Length; i++)
                    {
                        if (mib.Octets[i] != varbindByte.Object[i])
                        {
                            notFound = true;
                            break;
                        }
                    }
                    if (false == notFound)
                    {
                        return varbind.Children[1].GetObject();
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Lists the varbind OIDs in packet order. If the shape turns out wrong partway through,
        /// the OIDs collected so far are returned.
        /// </summary>
        public List<BrMIB> GetOIDs()
        {
            List<BrMIB> mibs = new List<BrMIB>();
            try
            {
                Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit response = (Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit)(((Norvirex.Common.DeviceControl.BrAsn1Sequence)_packet).Children[2]);
                foreach (Norvirex.Common.DeviceControl.BrAsn1Node ans1node in response.VarBinds)
                {
                    var oid = (Norvirex.Common.DeviceControl.BrAsn1Object)(((Norvirex.Common.DeviceControl.BrAsn1Sequence)ans1node).Children[0]);
                    BrMIB mib = BrMIB.ConvertFromByteArray(oid.Object);
                    mibs.Add(mib);
                }
            }
            catch (System.Exception)
            {
            }
            return mibs;
        }

        /// <summary>
        /// Pairs each varbind's OID, converted to a BrMIB, with its raw value node, which is left
        /// undecoded for the caller. Like GetOIDs, it returns whatever was collected before a
        /// failure, so a packet without a PDU gives an empty list.
        /// </summary>
        public List<KeyValuePair<BrMIB, Norvirex.Common.DeviceControl.BrAsn1Node>> GetResults()
        {
            List<KeyValuePair<BrMIB, Norvirex.Common.DeviceControl.BrAsn1Node>> results = new List<KeyValuePair<BrMIB, Norvirex.Common.DeviceControl.BrAsn1Node>>();
            try
            {
                Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit response = (Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit)(((Norvirex.Common.DeviceControl.BrAsn1Sequence)_packet).Children[2]);
                foreach (Norvirex.Common.DeviceControl.BrAsn1Sequence ans1node in response.VarBinds)
                {
                    var oid = (Norvirex.Common.DeviceControl.BrAsn1Object)ans1node.Children[0];
                    BrMIB mib = BrMIB.ConvertFromByteArray(oid.Object);
                    results.Add(new KeyValuePair<BrMIB, Norvirex.Common.DeviceControl.BrAsn1Node>(mib, ans1node.Children[1]));
                }
            }
            catch (System.Exception)
            {
            }
            return results;
        }

        /// <summary>
        /// Takes the request ID from the tree when present; a packet that failed to parse reports
        /// the field's default of 0.
        /// </summary>
        public int GetRequestID()
        {
            if (null != _packet)
            {
                return (((Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit)((Norvirex.Common.DeviceControl.BrAsn1Sequence)(_packet)).Children[2]).RequestID);
            }
            return _requestID;
        }

        public SnmpPacketError GetError()
        {
            if (null != _packet)
            {
                return (SnmpPacketError)(((Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit)((Norvirex.Common.DeviceControl.BrAsn1Sequence)(_packet)).Children[2]).ErrorStatus);
            }
            return (SnmpPacketError)_error;
        }

        public int GetErrorIndex()
        {
            if (null != _packet)
            {
                return ((Norvirex.Common.DeviceControl.BrAsn1ProtocolDataUnit)((Norvirex.Common.DeviceControl.BrAsn1Sequence)(_packet)).Children[2]).ErrorIndex;
            }
            return _errorIndex;
        }
    }
}
