/*
 * Converts between PJL text and the bytes sent over USB. Outgoing text is ASCII-encoded and
 * wrapped between a leading escape-%-12345X sequence and a trailing CR LF, escape-%-12345X, CR LF.
 * Incoming bytes are decoded as ASCII. Each framing property builds a fresh array on every access.
 */
using System.Linq;
using System.Text;

namespace brml04Wrapper
{
    /// <summary>
    /// PJLのを送信・受信するためのバイトデータへ変換する拡張メソッド郡
    /// </summary>
    public static class PJLByteDataConverter
    {
        public static byte[] ConvertToByteCommand(this string pjl)
        {
            return PjlFirstrData.Concat(ToByte(pjl)).Concat(PjlEndData).ToArray();
        }

        public static string ConvertToString(this byte[] pjlResponse)
        {
            // ASCII decoding turns bytes above 0x7F into '?'.
            return Encoding.ASCII.GetString(pjlResponse);
        }

        private static byte[] ToByte(string str)
        {
            // Characters outside ASCII are encoded as '?'.
            return Encoding.ASCII.GetBytes(str);
        }

        private static byte[] PjlFirstrData
        {
            get
            {
                return new byte[] {0x1B}.Concat(ToByte("%-12345X")).ToArray();
            }
        }

        private static byte[] PjlEndData
        {
            get
            {
                return PjlReturnCode.Concat(PjlFirstrData).Concat(PjlReturnCode).ToArray();
            }
        }

        private static byte[] PjlReturnCode
        {
            get
            {
                return new byte[] { 0x0D, 0x0A };
            }
        }
    }
}
