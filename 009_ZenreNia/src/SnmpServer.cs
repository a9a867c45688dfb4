/*
 * Builds raw SNMP requests as byte arrays and exchanges them with the device over UDP. The
 * constructor prepares three requests from the community names: two fixed ones using the get
 * community, and a set template using the set community. StartSnmp must run first to bind the
 * socket and fix the device endpoint. Send then transmits the two fixed requests, followed by the
 * set template with the message appended, after rewriting its length bytes to count the appended
 * text. A request succeeds when any reply arrives from the device endpoint within the retries;
 * reply contents are never inspected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using EvvaVel;
using System.Runtime.InteropServices;

namespace ZenreNia
{
    public class SnmpServer : IDisposable
    {
        /// <summary>
        /// Passed to GetLocaleInfo in Send; the text it fills in must parse as an integer code page
        /// for Encoding.GetEncoding.
        /// </summary>
        public const int LCTYPE = 0x00001004;

        /// <summary>
        /// Bound by StartSnmp and released by Close or Dispose; every request goes through it.
        /// </summary>
        private Socket socket;
        private IPAddress ipAddr;
        /// <summary>
        /// Destination of every request, and the only endpoint whose replies Resquest accepts.
        /// </summary>
        private IPEndPoint ipe;  // デバイスのIPアドレス

        [DllImport("kernel32.dll")]
        public static extern int GetSystemDefaultLCID();

        /// <summary>
        /// Used only by Send's non-UTF-8 path, together with GetSystemDefaultLCID.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern int GetLocaleInfo(int Local, int LCType, [Out] StringBuilder lpLCData, int cchData);

        // 送受信Buffer
        private List<byte[]> lstTransBuffer = new List<byte[]>();
        /// <summary>
        /// One count per rewritten length: the bytes inserted before its last byte (0; 1 for 0x81;
        /// 2 for 0x82 and the high byte), which move every later position by as many.
        /// </summary>
        private List<int> pjs = new List<int>();

        // change the CommunityName's offset
        private const String COMPANYMODELLISTPATH = "SOFTWARE\\Rendatix\\InstalledInformation\\ModelList";
        private const string COMPANYMODELLISTPATH64BIT = "SOFTWARE\\Wow6432Node\\Rendatix\\InstalledInformation\\ModelList";
        private const string INTERNAL = "internal";
        private const string PUBLIC = "public";
        /// <summary>
        /// Four characters cut from the 64-bit path and upper-cased; the constructor compares the
        /// model's company key name against it.
        /// </summary>
        private string privateCommunityOEMName = COMPANYMODELLISTPATH64BIT.Substring(COMPANYMODELLISTPATH64BIT.Length - 7, 4).ToUpper();
        /// <summary>
        /// Set community length minus the 8 characters of "internal". Every fixed position in the
        /// set template moves by this amount; for example, "private" gives -1.
        /// </summary>
        private int offset;
        /// <summary>
        /// Static and set by NetWork.Open before each SnmpServer is built; Send reads it on every
        /// call.
        /// </summary>
        public static CharRecode CharCode = CharRecode.Utf8;

        public SnmpServer(string modelName, string getCommunityName, string setCommunityName)
        {
            // When the company key listing this model matches privateCommunityOEMName, the set
            // community becomes "private" whatever the registry gave. A model found under no key
            // yields an empty name, which never matches.
            if (this.privateCommunityOEMName == this.GetSpecifyCompanyName(modelName).ToUpper())
            {
                setCommunityName = "private";
            }

            offset = setCommunityName.Length - INTERNAL.Length;

            // Order matters: Send sends entries 0 and 1 unchanged and treats entry 2 as the set
            // template it extends.
            this.lstTransBuffer.Add(this.GetDefaultPac1(getCommunityName));
            this.lstTransBuffer.Add(this.GetDefaultPac2(getCommunityName));
            this.lstTransBuffer.Add(this.GetPackage(setCommunityName));

            // Five zero counts mean no inserted length bytes until Send's first call computes the
            // real counts.
            for (int i = 0; i < 5; i++)
            {
                this.pjs.Add(0);
            }
        }

        /// <summary>
        /// デフォルトのパック
        /// </summary>
        /// <returns>デフォルトのパック</returns>
        private byte[] GetDefaultPac1(string communityName)
        {
            // The second byte counts all bytes after it. With the six-character "public", the
            // packet is 6 + 7 + 33 = 46 bytes, so the count is 44; each further community
            // character adds one.
            int length = communityName.Length - PUBLIC.Length;
            byte[] bFirstPart = new byte[] { 0x30, (byte)(44 + length), 0x02, 0x01, 0x00, 0x04 };
            byte[] bCommuName = GetCommunityNameDataBlock(communityName);
            byte[] bLastPart = new byte[] { 0xA0, 0x1F, 0x02, 0x04, 0x36, 0xFF, 0x3D, 0x03, 0x02, 0x01, 0x00, 0x02, 0x01, 0x00, 0x30, 0x11, 0x30, 0x0F, 0x06, 0x0B, 0x2B, 0x06, 0x01, 0x02, 0x01, 0x2B, 0x05, 0x01, 0x01, 0x02, 0x01, 0x05, 0x00 };
            List<byte> bytes = new List<byte>();
            bytes.AddRange(bFirstPart);
            bytes.AddRange(bCommuName);
            bytes.AddRange(bLastPart);
            return bytes.ToArray();
        }

        private byte[] GetDefaultPac2(string communityName)
        {
            int length = communityName.Length - PUBLIC.Length;
            // Same scheme with a 34-byte tail: 6 + 7 + 34 = 47 bytes for "public", so the count is
            // 45.
            byte[] bFirstPart = new byte[] { 0x30, (byte)(45 + length), 0x02, 0x01, 0x00, 0x04 };
            byte[] bCommuName = GetCommunityNameDataBlock(communityName);
            byte[] bLastPart = new byte[] { 0xA0, 0x20, 0x02, 0x04, 0x3E, 0x33, 0x1D, 0x9F, 0x02, 0x01, 0x00, 0x02, 0x01, 0x00, 0x30, 0x12, 0x30, 0x10, 0x06, 0x0C, 0x2B, 0x06, 0x01, 0x02, 0x01, 0x2B, 0x07, 0x01, 0x01, 0x04, 0x01, 0x01, 0x05, 0x00 };
            List<byte> bytes = new List<byte>();
            bytes.AddRange(bFirstPart);
            bytes.AddRange(bCommuName);
            bytes.AddRange(bLastPart);
            return bytes.ToArray();
        }

        private byte[] GetPackage(string communityName)
        {
            // This length byte is not adjusted for the community, because Send rewrites it before
            // each send. With "internal", the template is 6 + 9 + 38 = 53 bytes, the base size
            // that Send checks for.
            byte[] bFirstPart = new byte[] { 0x30, 0x8D, 0x02, 0x01, 0x00, 0x04 };
            byte[] bCommuName = GetCommunityNameDataBlock(communityName);
            byte[] bLastPart = new byte[] { 0xA3, 0x7E, 0x02, 0x04, 0x05, 0x9E, 0x2D, 0xBB, 0x02, 0x01, 0x00, 0x02, 0x01, 0x00, 0x30, 0x70, 0x30, 0x6E, 0x06, 0x10, 0x2B, 0x06, 0x01, 0x04, 0x01, 0x93, 0x03, 0x02, 0x03, 0x09, 0x02, 0x65, 0x02, 0x0C,
                0x03, 0x00, 0x04, 0x5A };
            List<byte> bytes = new List<byte>();
            bytes.AddRange(bFirstPart);
            bytes.AddRange(bCommuName);
            bytes.AddRange(bLastPart);
            return bytes.ToArray();
        }

        private byte[] GetCommunityNameDataBlock(string communityName)
        {
            // The length byte is the character count; Convert.ToByte throws OverflowException for
            // names over 255 characters.
            byte nameLength = Convert.ToByte(communityName.Length);
            List<byte> bytes = new List<byte> { nameLength };
            bytes.AddRange(Encoding.UTF8.GetBytes(communityName));
            return bytes.ToArray();
        }
        /// <summary>
        /// レジストリのKeyから会社名を取得する
        /// </summary>
        /// <param name="modelname">モデル名</param>
        /// <returns>会社名</returns>
        public String GetSpecifyCompanyName(String modelname)
        {
            // Walks each company subkey under the ModelList path and returns the first company
            // whose own subkeys include a name containing modelname (an ordinal, case-sensitive
            // match). Returns an empty string when the key is missing, nothing matches, or any
            // exception occurs, including a null modelname.
            List<String> subkeyList = new List<String>();
            String getcompany = string.Empty;

            try
            {
                RegistryKey companyRegistryKey = null;

                if (Environment.Is64BitOperatingSystem)
                {
                    companyRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(COMPANYMODELLISTPATH64BIT);
                }
                else
                {
                    companyRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(COMPANYMODELLISTPATH);
                }

                if (companyRegistryKey == null)
                {
                    return getcompany;
                }

                List<string> companyKeyList = companyRegistryKey.GetSubKeyNames().ToList<String>();
                RegistryKey eachComapnyChildRegistryKey = null;

                foreach (String companykeys in companyKeyList)
                {
                    if (Environment.Is64BitOperatingSystem)
                    {
                        eachComapnyChildRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(COMPANYMODELLISTPATH64BIT + "\\" + companykeys);
                    }
                    else
                    {
                        eachComapnyChildRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(COMPANYMODELLISTPATH + "\\" + companykeys);
                    }

                    if (eachComapnyChildRegistryKey != null)
                    {
                        subkeyList = eachComapnyChildRegistryKey.GetSubKeyNames().ToList<String>();

                        foreach (String key in subkeyList)
                        {
                            if (key.Contains(modelname))
                            {
                                return companykeys;
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return getcompany;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~SnmpServer()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path closes the socket, and nulling it makes a second call do
            // nothing.
            if (disposing)
            {
                // CA2202 Exception is raised: object 'socket' can be disposed more than once in method 'SnmpServer.Dispose(bool)'. To avoid 
                // generating a System.ObjectDisposedException you should not call Dispose more than one time on an object.
                if (this.socket != null)
                {
                    this.socket.Close();
                    this.socket = null;
                }
            }
        }

        /// <summary>
        /// SNMP起動
        /// </summary>
        /// <param name="ip">デバイスのIPアドレス</param>
        /// <returns>true</returns>
        public bool StartSnmp(string ip)
        {
            // IPAddress.Parse throws on malformed text before any socket is created. Requests
            // always go to port 161 of that address.
            this.ipAddr = IPAddress.Parse(ip);
            this.ipe = new IPEndPoint(this.ipAddr, 161);

            this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

            EndPoint epTemp1 = new IPEndPoint(IPAddress.Any, 0);
            this.socket.Bind(epTemp1);

            // Binds to any free local port; the 800 ms timeout bounds each wait for a reply in
            // Resquest.
            this.socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 800);

            return true;
        }

        /// <summary>
        /// ネットワークにリクエスト
        /// </summary>
        /// <param name="buffer">リクエストデータ</param>
        /// <param name="bufferLength">リクエスト長</param>
        private byte[] Resquest(byte[] buffer, int bufferLength)
        {
            // Each pass sends the whole request and waits up to 800 ms. A timeout surfaces as a
            // SocketException and is ignored, and a reply from another endpoint also counts as a
            // failed attempt. n grows by one per failure, so after seven attempts (n = 7 > 6) the
            // method returns null.
            Int32 ilen = 0;
            Int32 n = 0;
            Int32 nRetry = 6;
            // 65536 bytes holds any UDP datagram, so a reply is never cut short by the buffer
            // size.
            Byte[] ReceiveByte = new Byte[65536];

            EndPoint epTemp = new IPEndPoint(IPAddress.Any, 0);

            while (true)
            {
                try
                {
                    this.socket.SendTo(buffer, bufferLength, SocketFlags.None, this.ipe);
                    ilen = this.socket.ReceiveFrom(ReceiveByte, ref epTemp);
                }
                catch (SocketException)
                {
                }

                if (ilen > 0)
                {
                    // IPEndPoint.Equals compares both address and port, so a reply from the device
                    // on a different port is rejected too.
                    if ((epTemp as IPEndPoint).Equals(ipe) == false)
                    {
                        n++;
                        if (n > nRetry)
                        {
                            return null;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // Returns a copy trimmed to the received length.
                    Byte[] received = new Byte[ilen];
                    Buffer.BlockCopy(ReceiveByte, 0, received, 0, ilen);
                    return received;
                }
                n++;
                if (n > nRetry)
                    break;
            }
            return null;
        }

        private Boolean SendCommon(int i)
        {
            byte[] receiveData;

            try
            {
                // Sends a prepared request by index and reports whether any reply came. Exceptions
                // other than the ignored socket timeouts, such as a null socket before StartSnmp
                // or after Close, are logged and rethrown as MyException.
                receiveData = Resquest(this.lstTransBuffer[i], this.lstTransBuffer[i].Length);
            }
            catch (Exception e)
            {
                EvvaVel.Log.Write(e.Message);
                throw new EvvaVel.MyException(e.Message);
            }

            if (receiveData == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// SNMP送信
        /// </summary>
        /// <param name ="strOid">Oid</param>
        /// <param name ="message">送信メッセージ</param>
        /// <returns>true</returns>
        public bool Send(string strOid, string message)
        {
            byte[] bytesMsgArray;
            byte[] receiveData;

            // A null or empty message fails before anything is sent.
            if (string.IsNullOrEmpty(message))
            {
                return false;
            }

            // The two get-community requests go first, each followed by a 1-second pause; a
            // missing reply to either one stops Send before the set request.
            for (int i = 0; i < 2; i++)
            {
                if (!SendCommon(i))
                {
                    return false;
                }

                System.Threading.Thread.Sleep(1000);
            }

            if (CharCode == CharRecode.Utf8)
            {
                bytesMsgArray = Encoding.UTF8.GetBytes(message);
            }
            else
            {
                // The locale text, at most 10 characters, selects the code page for the message
                // bytes; text that fails to parse throws FormatException out of Send.
                StringBuilder stringBuilder = new StringBuilder(10);

                GetLocaleInfo(GetSystemDefaultLCID(), LCTYPE, stringBuilder, 10);
                bytesMsgArray = Encoding.GetEncoding(int.Parse(stringBuilder.ToString())).GetBytes(message);
            }

            // Counts and inserts are computed only while the set request is at its base size;
            // inserts change its length. The first message sent therefore fixes the layout used by
            // later calls.
            if (this.lstTransBuffer[2].Length == 53 + offset)
            {
                pjs = this.pcNameJudge(lstTransBuffer[2].Length + bytesMsgArray.Length, offset);
                BufferChange(pjs, offset);
            }
            // The final packet size: the template, including any inserted length bytes, plus the
            // encoded message.
            int len = lstTransBuffer[2].Length + bytesMsgArray.Length;
            byte[] resendData = new byte[len];

            Buffer.BlockCopy(lstTransBuffer[2], 0, resendData, 0, lstTransBuffer[2].Length);
            Buffer.BlockCopy(bytesMsgArray, 0, resendData, lstTransBuffer[2].Length, bytesMsgArray.Length);

            // Each rewritten length holds the count of bytes after it. With offset 0, no inserts
            // and a 60-byte message, len is 113 and the lengths become 111, 96, 82, 80 and 60.
            SetLength(resendData, 1 + pjs[0], len - 2 - pjs[0]);
            SetLength(resendData, 16 + offset + pjs[0] + pjs[1], len - 17 - offset - pjs[0] - pjs[1]);
            SetLength(resendData, 30 + offset + pjs[0] + pjs[1] + pjs[2], len - 31 - offset - pjs[0] - pjs[1] - pjs[2]);
            SetLength(resendData, 32 + offset + pjs[0] + pjs[1] + pjs[2] + pjs[3], len - 33 - offset - pjs[0] - pjs[1] - pjs[2] - pjs[3]);
            SetLength(resendData, 52 + offset + pjs[0] + pjs[1] + pjs[2] + pjs[3] + pjs[4], len - 53 - offset - pjs[0] - pjs[1] - pjs[2] - pjs[3] - pjs[4]);

            try
            {
                receiveData = Resquest(resendData, len);
            }
            catch (Exception e)
            {
                Log.Write(e.Message);
                throw new MyException(e.Message);
            }

            if (receiveData == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Writes a length whose last byte is at pos; above 255 its high byte goes before it,
        /// after the 0x82 that BufferChange inserted.
        /// </summary>
        private static void SetLength(byte[] data, int pos, int length)
        {
            // The cast keeps the low 8 bits: a length of 300 writes 0x2C here and 0x01 in the byte
            // before.
            data[pos] = (byte)length;
            if (length > 255)
            {
                data[pos - 1] = (byte)(length >> 8);
            }
        }

        /// <summary>
        /// Returns a new array count bytes longer, with 128 + count (0x81 or 0x82) at pos, room
        /// for a high byte after it when count is 2, and the rest shifted right.
        /// </summary>
        private byte[] AddByte(byte[] by, int pos, int count)
        {
            byte[] longer = new byte[by.Length + count];

            // With count 2, the byte at pos + 1 stays 0 until SetLength writes the high byte into
            // it.
            Buffer.BlockCopy(by, 0, longer, 0, pos);
            longer[pos] = (byte)(128 + count);
            Buffer.BlockCopy(by, pos, longer, pos + count, by.Length - pos);

            return longer;
        }

        /// <summary>
        /// Each position adds the earlier counts, because an insert moves everything after it; the
        /// order of the checks matters.
        /// </summary>
        private void BufferChange(List<int> results, int offset)
        {
            // Works on a copy and replaces entry 2 only at the end. results[0] is the outermost
            // length and results[4] is the one just before the message.
            byte[] tempBytes = new byte[lstTransBuffer[2].Length];

            lstTransBuffer[2].CopyTo(tempBytes, 0);

            if (results[0] > 0)
            {
                // With offset 0 and all counts 1, inserts land at positions 1, 17, 32, 35 and 56,
                // giving a 58-byte template.
                tempBytes = AddByte(tempBytes, 1, results[0]);
            }
            if (results[1] > 0)
            {
                tempBytes = AddByte(tempBytes, 16 + offset + results[0], results[1]);
            }
            if (results[2] > 0)
            {
                tempBytes = AddByte(tempBytes, 30 + offset + results[0] + results[1], results[2]);
            }
            if (results[3] > 0)
            {
                tempBytes = AddByte(tempBytes, 32 + offset + results[0] + results[1] + results[2], results[3]);
            }
            if (results[4] > 0)
            {
                tempBytes = AddByte(tempBytes, 52 + offset + results[0] + results[1] + results[2] + results[3], results[4]);
            }

            lstTransBuffer[2] = tempBytes;
        }

        /// <summary>
        /// With length 143 and offset 0, 141 gives 1,0,0,0,0. Inner lengths are counted first,
        /// because their inserts lengthen the outer ones.
        /// </summary>
        private List<int> pcNameJudge(int length, int offset)
        {
            List<int> results = new List<int>();

            // length is the template size plus the message size, and the outermost count ignores
            // offset because it sits before the community. Example: a 200-byte message with offset
            // 0 gives 253; the lengths 200, 221, 224, 239 and 255 each need 1, so all counts are
            // 1, and Send later writes 255 into the outer length of a 258-byte packet.
            int result179 = LengthBytes(length - 53 - offset);
            int result159 = LengthBytes(length - 33 - offset + result179);
            int result157 = LengthBytes(length - 31 - offset + result159 + result179);
            int result143 = LengthBytes(length - 17 - offset + result157 + result159 + result179);
            int result128 = LengthBytes(length - 2 + result143 + result157 + result159 + result179);

            results.Add(result128);
            results.Add(result143);
            results.Add(result157);
            results.Add(result159);
            results.Add(result179);

            return results;
        }

        /// <summary>
        /// Bytes a length needs before its last byte: none below 128, 0x81 below 256, else 0x82
        /// and the high byte.
        /// </summary>
        private static int LengthBytes(int length)
        {
            return length < 128 ? 0 : (length < 256 ? 1 : 2);
        }

        /// <summary>
        /// SNMPクローズ処理
        /// </summary>
        /// <returns>true</returns>
        public bool Close()
        {
            // After this a Send throws MyException until StartSnmp runs again; the method always
            // returns true.
            if (this.socket != null)
            {
                this.socket.Close();
                this.socket = null;
            }

            return true;
        }
    }
}
