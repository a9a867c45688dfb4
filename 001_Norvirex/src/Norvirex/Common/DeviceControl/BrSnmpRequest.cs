/*
 * Collects the message type, request id, version, community and bindings for one SNMP request.
 * makePacket turns them into the bytes that RequestGet and RequestSet send.
 */
using System;
using System.Collections.Generic;

namespace Norvirex.Common.DeviceControl
{
    public class BrSnmpRequest
    {
        private BrAsn1ProtocolDataUnit.Function msg_type;
        private int req_id;
        private List<KeyValuePair<BrMIB, BrAsn1Node>> reqVarbinds;
        private int version;
        private string community = "public";

        public BrSnmpRequest(BrAsn1ProtocolDataUnit.Function msg, int id, int ver = 0, string com = "public")
        {
            this.msg_type = msg;
            this.req_id = id;
            this.version = ver;
            this.community = com;
            this.reqVarbinds = new List<KeyValuePair<BrMIB, BrAsn1Node>>();
        }


        /// <summary>
        /// All overloads end in AddVarbind(BrMIB, BrAsn1Node). String OIDs are parsed by the BrMIB
        /// constructor, and a MIB given without a value is paired with an ASN.1 null.
        /// </summary>
        public void AddVarbind(List<string> elements)
        {
            foreach (string oidstr in elements)
            {
                AddVarbind(new BrMIB(oidstr));
            }
        }

        public void AddVarbind(List<KeyValuePair<string, BrAsn1Node>> elements)
        {
            foreach (KeyValuePair<string, BrAsn1Node> element in elements)
            {
                AddVarbind(new BrMIB(element.Key), element.Value);
            }
        }

        public void AddVarbind(BrMIB mib)
        {
            AddVarbind(mib, new BrAsn1Null());
        }

        public void AddVarbind(BrMIB mib, BrAsn1Node node)
        {
            reqVarbinds.Add(new KeyValuePair<BrMIB, BrAsn1Node>(mib, node));
        }

        /// <summary>
        /// Returns a copy of the list, so callers cannot add or remove this request's bindings.
        /// </summary>
        public List<KeyValuePair<BrMIB, BrAsn1Node>> GetVarBind()
        {
            return new List<KeyValuePair<BrMIB, BrAsn1Node>>(reqVarbinds);
        }

        /// <summary>
        /// Builds a new packet on each call. Any failure yields null, which the clients report as
        /// ErrorRequestInvalid.
        /// </summary>
        public byte[] makePacket()
        {
            byte[] reqByte = null;
            try
            {
                BrSnmpPacket snmpPacket = new BrSnmpPacket(msg_type, req_id, reqVarbinds, version, community);
                reqByte = snmpPacket.ReadPacket();
            }
            catch(Exception e)
            {
                string message = e.Message;
            }

            return reqByte;
        }
    }
}
