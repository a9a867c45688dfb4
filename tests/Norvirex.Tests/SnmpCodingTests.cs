/*
 * Checks the library's SNMPv1 BER encoding against exact bytes: a GetRequest must encode to a
 * fixed byte string. Response packets must decode to their request id, error status, error index
 * and typed variable bindings.
 */
using System.Collections.Generic;
using System.Linq;
using Norvirex.Common.DeviceControl;
using Xunit;

namespace Norvirex.Tests
{
    /// <summary>
    /// SNMPv1 packets (BER) as the library writes and reads them.
    /// </summary>
    public class SnmpCodingTests
    {
        private static byte[] Hex(string hex)
        {
            // Takes space-separated two-digit hex bytes, as in "30 26".
            return hex.Split(' ').Select(h => System.Convert.ToByte(h, 16)).ToArray();
        }

        [Fact]
        public void GetRequest_IsEncodedAsBer()
        {
            // The expected bytes read: SEQUENCE of 38 bytes, version 0, community "public",
            // GetRequest (a0) with request id 1, error 0, index 0, and one binding whose value is
            // NULL (05 00). 2b encodes 1.3 as 40 * 1 + 3 = 43.
            var packet = new BrSnmpPacket(1, new List<BrMIB> { new BrMIB("1.3.6.1.2.1.1.5.0") }, 0, "public");

            Assert.Equal(Hex("30 26 02 01 00 04 06 70 75 62 6c 69 63 a0 19 02 01 01 02 01 00 02 01 00 30 0e 30 0c " +
                             "06 08 2b 06 01 02 01 01 05 00 05 00"), packet.ReadPacket());
        }

        [Fact]
        public void Response_IsDecodedWithValuesAndErrors()
        {
            // GetResponse id 300 (02 02 01 2c): sysName "AB", an INTEGER -2 and an OID value with a
            // sub-identifier above 127 (2435 = 93 03)
            byte[] bytes = Hex("30 3f 02 01 00 04 06 70 75 62 6c 69 63 a2 32 02 02 01 2c 02 01 00 02 01 00 30 26 " +
                               "30 0e 06 08 2b 06 01 02 01 01 05 00 04 02 41 42 " +
                               "30 07 06 02 2b 06 02 01 fe " +
                               "30 0b 06 02 2b 07 06 05 2b 06 01 93 03");
            // This constructor parses the given response bytes.
            var packet = new BrSnmpPacket(bytes);

            Assert.True(packet.IsValidPacket());
            Assert.Equal(300, packet.GetRequestID());
            Assert.Equal(BrSnmpPacket.SnmpPacketError.NoError, packet.GetError());
            List<KeyValuePair<BrMIB, BrAsn1Node>> results = packet.GetResults();
            Assert.Equal(3, results.Count);
            Assert.Equal("1.3.6.1.2.1.1.5.0", BrMIB.ConvertToString(results[0].Key.Octets));
            Assert.Equal("AB", ((BrAsn1OctetString)results[0].Value).GetStringValue());
            // fe is a one-byte two's complement INTEGER, 254 - 256 = -2.
            Assert.Equal(-2, ((BrAsn1Integer)results[1].Value).GetValue());
            // 93 03 has the continuation bit set on its first byte, so it decodes as 0x13 * 128 +
            // 3 = 2435.
            Assert.Equal("1.3.6.1.2435", BrMIB.ConvertToString(((BrAsn1Object)results[2].Value).GetValue()));

            // noSuchName (2) at index 1
            byte[] error = Hex("30 29 02 01 00 04 06 70 75 62 6c 69 63 a2 1c 02 01 05 02 01 02 02 01 01 30 11 " +
                               "30 0f 06 0b 2b 06 01 04 01 93 03 02 03 09 00 05 00");
            var failed = new BrSnmpPacket(error);
            // Error status 02 maps to NoSuchName, and the error index byte that follows is 01.
            Assert.Equal(BrSnmpPacket.SnmpPacketError.NoSuchName, failed.GetError());
            Assert.Equal(1, failed.GetErrorIndex());
        }
    }
}
