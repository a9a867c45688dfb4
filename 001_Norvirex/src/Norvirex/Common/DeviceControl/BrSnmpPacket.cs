/*
 * Builds and parses SNMP messages as trees of ASN.1 nodes. The top is a sequence of version,
 * community string and a PDU, and each of the PDU's bindings pairs an OID object with a value. Two
 * constructors assemble the tree for outgoing requests, and ReadPacket encodes it to bytes. The
 * byte-array constructor decodes a reply, and the Get methods read the PDU at child index 2.
 * Community names come from a static CommunityNameInfo shared by all packets and set through
 * InjectCommunityNameContainer; while a name is unset, the one passed to the constructor is used.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// Holds one community name for set requests and one for every other operation.
    /// </summary>
    public class CommunityNameInfo
    {
        public string Get { get; set; }
        public string Set { get; set; }
    }
    public class BrSnmpPacket
    {
        #region [new] update community name

        private const string DefaultCommunityName = "public";
        /// <summary>
        /// Static, so an injected name applies to every packet built afterwards in the process.
        /// </summary>
        private static CommunityNameInfo CommunityNameInfo = new CommunityNameInfo();

        public string CommunityName { get; private set; } = DefaultCommunityName;

        /// <summary>
        /// Values follow the SNMP error-status codes. GetError casts the raw status, so a code
        /// outside 0 to 5 yields an unnamed value.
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

        public static void InjectCommunityNameContainer(string _get, string _set)
        {
            CommunityNameInfo.Get = _get;
            CommunityNameInfo.Set = _set;
        }

        /// <summary>
        /// SetRequest uses the Set name, and every other function uses the Get name. A null
        /// injected name falls back to givenCommunityName: with nothing injected and "public"
        /// passed, the result is "public".
        /// </summary>
        private string UpdateCommunity(BrAsn1ProtocolDataUnit.Function func, string givenCommunityName)
        {
            switch (func)
            {
                case BrAsn1ProtocolDataUnit.Function.SetRequest:
                    return CommunityNameInfo.Set ?? givenCommunityName;

                case BrAsn1ProtocolDataUnit.Function.GetRequest:
                case BrAsn1ProtocolDataUnit.Function.GetNextRequest:
                case BrAsn1ProtocolDataUnit.Function.GetResponse:
                default:
                    return CommunityNameInfo.Get ?? givenCommunityName;
            }
        }



        #endregion




        #region Variables
        private int _version = 0;       // SNMPv1
        private int _requestID = 0;     // Not validate
        private int _error = 0;
        private int _errorIndex = 0;
        #endregion

        #region Public Property
        public string ReceiveFrom { get; set; }
        #endregion

        #region Private Property
        private BrAsn1Node _packet = null;
        #endregion

        #region Constuctors
        /// <summary>
        /// A decode failure, or a top node that is not a sequence, leaves _packet null.
        /// IsValidPacket then returns false instead of the constructor throwing.
        /// </summary>
        public BrSnmpPacket(byte[] packet)
        {
            try
            {
                BrAsn1Node noderesult = null;
                using (MemoryStream stream = new MemoryStream(packet))
                {
                    noderesult = BrAsn1Node.DecodeFromStream(stream);
                }
                var seqResult = noderesult as BrAsn1Sequence;
                if (seqResult != null)
                {
                    _packet = seqResult;
                }
            }
            catch (Exception )
            {
            }


        }

        /// <summary>
        /// Builds a GetRequest whose bindings pair each OID with an ASN.1 null, the placeholder
        /// value a get carries.
        /// </summary>
        public BrSnmpPacket(int requestID, List<BrMIB> mibs, int version = 0, string community = DefaultCommunityName)
        {
            _version = version;
            CommunityName = UpdateCommunity(BrAsn1ProtocolDataUnit.Function.GetRequest, community);   // SetRequest is when device set
            _error = 0;
            _errorIndex = 0;
            _requestID = requestID;

            BrAsn1Sequence bodySequence = new BrAsn1Sequence();
            // The readers below rely on this child order (version, community, PDU) when they take
            // Children[2].
            bodySequence.AddChildren(new BrAsn1Integer(version));
            bodySequence.AddChildren(new BrAsn1OctetString(CommunityName, BrCharacterSet.UTF8));
            BrAsn1ProtocolDataUnit pdu = new BrAsn1ProtocolDataUnit(BrAsn1ProtocolDataUnit.Function.GetRequest, _requestID, _error, _errorIndex);

            BrAsn1Sequence sequenceOfVarBind = new BrAsn1Sequence();

            foreach (BrMIB mib in mibs)
            {
                BrAsn1Sequence varBind = new BrAsn1Sequence();
                varBind.AddChildren(new BrAsn1Object(mib.Octets, mib.Length));
                varBind.AddChildren(new BrAsn1Null());

                sequenceOfVarBind.AddChildren(varBind);
            }
            pdu.AddChildren(sequenceOfVarBind);

            bodySequence.AddChildren(pdu);
            // Lengths are recalculated once the whole tree, bindings included, is attached.
            bodySequence.RecalcLength();

            _packet = bodySequence;
        }

        /// <summary>
        /// Same layout as the constructor above, but with the caller's function and values, so it
        /// also serves set requests.
        /// </summary>
        public BrSnmpPacket(BrAsn1ProtocolDataUnit.Function func, int requestID, List<KeyValuePair<BrMIB, BrAsn1Node>> varbinds, int version = 0, string community = "public")
        {
            _version = version;
            CommunityName = UpdateCommunity(func, community);
            _error = 0;
            _errorIndex = 0;
            _requestID = requestID;

            BrAsn1Sequence bodySequence = new BrAsn1Sequence();
            bodySequence.AddChildren(new BrAsn1Integer(_version));
            bodySequence.AddChildren(new BrAsn1OctetString(CommunityName, BrCharacterSet.UTF8));
            BrAsn1ProtocolDataUnit pdu = new BrAsn1ProtocolDataUnit(func, _requestID, _error, _errorIndex);

            BrAsn1Sequence sequenceOfVarBind = new BrAsn1Sequence();

            foreach (KeyValuePair<BrMIB, BrAsn1Node> node in varbinds)
            {
                BrAsn1Sequence varBind = new BrAsn1Sequence();
                varBind.AddChildren(new BrAsn1Object(node.Key.Octets, node.Key.Length));
                varBind.AddChildren(node.Value);
                sequenceOfVarBind.AddChildren(varBind);
            }
            pdu.AddChildren(sequenceOfVarBind);

            bodySequence.AddChildren(pdu);
            bodySequence.RecalcLength();

            _packet = bodySequence;
        }
        #endregion

        #region Public Functions
        public bool IsValidPacket()
        {
            return !(_packet == null);
        }

        /// <summary>
        /// Encodes the tree into a memory stream, rewinds it and copies every byte into an array
        /// sized to the stream length.
        /// </summary>
        public byte[] ReadPacket()
        {
            byte[] packet = null;

            using (MemoryStream output = new MemoryStream())
            {
                _packet.EncodeToStream(output);
                output.Seek(0, SeekOrigin.Begin);
                long length = output.Length;
                packet = new byte[length];
                output.Read(packet, 0, packet.Length);
            }

            return packet;
        }

        public int GetLength()
        {
            if (_packet != null)
            {
                return (int)_packet.GetNodeLength();
            }

            return 0;
        }

        /// <summary>
        /// Finds the binding whose OID bytes equal mib.Octets exactly (same length, then byte by
        /// byte) and returns its value object. Returns null when nothing matches or the tree is not
        /// shaped as expected.
        /// </summary>
        public object GetOIDObject(BrMIB mib)
        {
            try
            {
                BrAsn1ProtocolDataUnit pdu = (BrAsn1ProtocolDataUnit)((BrAsn1Sequence)_packet).Children[2];

                foreach (BrAsn1Sequence seq in pdu.VarBinds)
                {
                    BrAsn1Object child = (BrAsn1Object)seq.Children[0];

                    bool isFound = child.Object.Length == mib.Octets.Length;
                    for (int i = 0; isFound && i < mib.Octets.Length; i++)
                    {
                        if (mib.Octets[i] != child.Object[i])
                        {
                            isFound = false;
                            break;
                        }
                    }

                    if (isFound == true)
                    {
                        return seq.Children[1].GetObject();
                    }
                }
            }
            catch(Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Each OID goes through ConvertFromByteArray, so the returned MIBs carry dotted text in
        /// Original.
        /// </summary>
        public List<BrMIB> GetOIDs()
        {
            List<BrMIB> keys = new List<BrMIB>();
            try
            {
                BrAsn1ProtocolDataUnit pdu = (BrAsn1ProtocolDataUnit)((BrAsn1Sequence)_packet).Children[2];

                foreach (BrAsn1Sequence seq in pdu.VarBinds)
                {
                    BrAsn1Object asnKey = (BrAsn1Object)seq.Children[0];

                    BrMIB mib = BrMIB.ConvertFromByteArray(asnKey.Object);
                    keys.Add(mib);
                }
            }
            catch (Exception)
            {
            }

            return keys;
        }

        /// <summary>
        /// Pairs each OID, as a BrMIB with Original filled, with its value node; RequestGet matches
        /// these Original strings against its request. A failed cast stops the loop, and the pairs
        /// collected so far are returned.
        /// </summary>
        public List<KeyValuePair<BrMIB, BrAsn1Node>> GetResults()
        {
            List<KeyValuePair<BrMIB, BrAsn1Node>> results = new List<KeyValuePair<BrMIB, BrAsn1Node>>();
            try
            {
                BrAsn1ProtocolDataUnit pdu = (BrAsn1ProtocolDataUnit)((BrAsn1Sequence)_packet).Children[2];

                foreach (BrAsn1Sequence seq in pdu.VarBinds)
                {
                    BrAsn1Object asnKey = (BrAsn1Object)seq.Children[0];

                    BrMIB mib = BrMIB.ConvertFromByteArray(asnKey.Object);

                    results.Add(new KeyValuePair<BrMIB, BrAsn1Node>(mib, seq.Children[1]));
                }
            }
            catch (Exception)
            {
            }

            return results;
        }

        /// <summary>
        /// Read from the PDU whenever a tree exists, built or parsed. When parsing failed, the
        /// field is returned, still 0; the same holds for the two methods below.
        /// </summary>
        public int GetRequestID()
        {
            if (_packet != null)
            {
                BrAsn1ProtocolDataUnit pdu = (BrAsn1ProtocolDataUnit)((BrAsn1Sequence)_packet).Children[2];
                return pdu.RequestID;
            }
            return _requestID;
        }

        public SnmpPacketError GetError()
        {
            if (_packet != null)
            {
                BrAsn1ProtocolDataUnit pdu = (BrAsn1ProtocolDataUnit)((BrAsn1Sequence)_packet).Children[2];
                return (SnmpPacketError)pdu.ErrorStatus;
            }
            return (SnmpPacketError)_error;
        }

        public int GetErrorIndex()
        {
            if (_packet != null)
            {
                BrAsn1ProtocolDataUnit pdu = (BrAsn1ProtocolDataUnit)((BrAsn1Sequence)_packet).Children[2];
                return pdu.ErrorIndex;
            }
            return _errorIndex;
        }
        #endregion
    }
}
