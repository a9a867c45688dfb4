/*
 * Reads a named scanner connection setting through a native library and checks whether a USB or
 * network scanner responds. GetScannerInformation fills two 256-character buffers via the native
 * lookup. For network connections it turns the destination into IPv4 text, then builds a
 * ScannerInformation whose properties are read-only after construction. The static IsOnline
 * overloads pass a VID/PID pair or a destination string straight to the native checks and share no
 * state.
 */
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace ScannerInfoWrapper
{
    public class ScannerInformation
    {
        // C++ DLL内の関数をインポート
        [DllImport("ScannerInfo.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool GetScannerInfo(string sectionName, StringBuilder driverName, out int VID, out int PID, StringBuilder ipOrNodeName, out int connectionType);

        [DllImport("ScannerInfo.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool IsWinUSBDeviceOnline(int vid, int pid);

        [DllImport("ScannerInfo.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool IsNetDeviceOnline(string destination);

        public ScannerInformation(string sectionName, int vid, int pid, string ipOrNodeName, bool isUSB)
        {
            SectionName = sectionName;
            VID = vid;
            PID = pid;
            IPAddressOrNodeName = ipOrNodeName;
            IsUSB = isUSB;
        }

        // スキャナ接続設定の セクション名 を取得
        public string SectionName { get; }

        public int VID { get; }
        public int PID { get; }
        //ネットワークの場合接続先のIPアドレス又はホスト名
        public string IPAddressOrNodeName { get; }
        //USB接続か否か
        public bool IsUSB { get; }

        /// <summary>
        /// スキャナ接続設定の sectionで指定した組を取得する
        /// </summary>
        public static ScannerInformation GetScannerInformation(string sectionName)
        {
            // Capacity of 256 characters is the buffer room the native call can write into; text
            // is marshalled as UTF-16 because of CharSet.Unicode.
            StringBuilder drivername = new StringBuilder(256);
            int vid, pid;
            StringBuilder ipornode = new StringBuilder(256);
            int con = 0;

            // A false native result yields null, so callers must null-check before reading
            // properties.
            if (!GetScannerInfo(sectionName, drivername, out vid, out pid, ipornode, out con))
            {
                return null;
            }

            var ipAddrOrHostName = ipornode.ToString();
            // A connection type of 0 is treated as USB and kept verbatim; any other value is
            // treated as network and its destination is resolved.
            if (con != 0)
            {
                ipAddrOrHostName = ConvertHostnameToIpv4address(ipornode.ToString());
            }

            return new ScannerInformation(sectionName, vid, pid, ipAddrOrHostName, con == 0);
        }

        /// <summary>
        /// Returns the input unchanged when it is null or empty, already an IPv4 literal,
        /// unresolvable, or resolves to no IPv4 address. Otherwise it returns the first IPv4
        /// address in resolver order, e.g. "::1" parses as IPv6, finds no IPv4 and comes back as
        /// "::1".
        /// </summary>
        private static string ConvertHostnameToIpv4address(string hostnameOrAddress)
        {
            if (string.IsNullOrEmpty(hostnameOrAddress))
            {
                return hostnameOrAddress;
            }

            // 既にIPv4アドレスならそのまま返す
            if (IPAddress.TryParse(hostnameOrAddress, out var ip) &&
                ip.AddressFamily == AddressFamily.InterNetwork)
            {
                return hostnameOrAddress;
            }

            try
            {
                // ホスト名→IPv4アドレスに変換
                var addresses = Dns.GetHostAddresses(hostnameOrAddress);
                foreach (var addr in addresses)
                {
                    if (addr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return addr.ToString(); // 最初に見つかったIPv4を返す
                    }
                }
            }
            catch
            {
                // 解決できなかったら元の文字列を返す
                return hostnameOrAddress;
            }

            return hostnameOrAddress;
        }

        /// <summary>
        /// スキャナ機器がオンラインか USB
        /// </summary>
        public static bool IsOnline(int vid, int pid)
        {
            // Typically fed the VID and PID from a USB ScannerInformation.
            return IsWinUSBDeviceOnline(vid, pid);
        }

        /// <summary>
        /// スキャナ機器がオンラインか NW
        /// </summary>
        public static bool IsOnline(string destination)
        {
            // Typically fed IPAddressOrNodeName, which may still be a host name if resolution
            // failed.
            return IsNetDeviceOnline(destination);
        }
    }
}
