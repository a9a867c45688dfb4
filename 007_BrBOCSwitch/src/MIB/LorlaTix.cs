/*
 * A thin wrapper over the native LorlaTix.dll that reads and writes integer values on a device
 * named by a destination string and an OID string. ReturnCode names the native return codes. The
 * other enums name the 0/1 values stored in the enable and support OIDs.
 */
using System.Runtime.InteropServices;

namespace MIB
{
    class LorlaTix
    {
        public enum ReturnCode
        {
            Success = 0,
            PDUSizeError = 1,
            NoSuchError = 2,
            RequestError = 3,
            ReadOnlyError = 4,
            OtherError = 5,
            /// <summary>
            /// Also used by Program as its own status when a combined read fails.
            /// </summary>
            InternalError = -200
        }

        public readonly static string MIB_BOC_SUPPORT = "1.3.6.1.4.1.2435.2.4.3.2435.5.44.3.1.4.1";

        public readonly static string MIB_BOC_ENABLE = "1.3.6.1.4.1.2435.2.4.3.2435.5.44.3.1.5.1";

        public readonly static string MIB_MYSORA_ENABLE = "1.3.6.1.4.1.2435.2.4.3.2435.5.36.32.0";

        public readonly static string MIB_BOC_OPE_ENABLE = "1.3.6.1.4.1.2435.2.4.3.2435.5.44.4.0";


        public readonly static int INIT_VALUE = -256;

        public enum BOCOpeEnable
        {
            Disable = 0,

            Enable = 1,
        }

        public enum BOCServicesEnable
        {
            Disable = 0,

            Enable = 1,
        }

        public enum BOCServicesSupport
        {
            NotSupported = 0,

            Supported = 1,
        }

        public enum MySoraClientEnable
        {
            Disable = 0,

            Enable = 1,
        }

        [DllImport("bin\\LorlaTix.dll", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetRequestInt")]
        public static extern int GetRequestInt(string destination, string oid, out int data);

        [DllImport("bin\\LorlaTix.dll", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetRequestInt")]
        public static extern int SetRequestInt(string destination, string oid, int request, out int data);

        /// <summary>
        /// Passes the caller's ref variable as the native out parameter. The return code, not data,
        /// tells whether data holds a read value.
        /// </summary>
        public static int GetRequest(string dest, string oid, ref int data)
        {
            return GetRequestInt(dest, oid, out data);
        }


        /// <summary>
        /// The native call's output value is discarded, and only the return code reaches callers.
        /// </summary>
        public static int SetRequest(string dest, string oid, int request)
        {

            int funcData = 0;

            return SetRequestInt(dest, oid, request, out funcData);
        }
    }
}
