using System;
using System.Runtime.InteropServices;
using InstUI.ExportLog;

namespace MIB
{
    /// <summary>
    /// Static wrappers over the native LorlaTix.dll get/set calls; the object itself holds no
    /// state, so every call goes through the static methods.
    /// </summary>
    class LorlaTix
    {
        /// <summary>
        /// BOC Support (暫定)
        /// </summary>
        public static readonly string MIB_BOC_SUPPORT = "1.3.6.1.4.1.2435.2.4.3.2435.5.44.3.1.4.1";
        /// <summary>
        /// BOC Enable (暫定)
        /// </summary>
        public static readonly string MIB_BOC_ENABLE = "1.3.6.1.4.1.2435.2.4.3.2435.5.44.3.1.5.1";
        /// <summary>
        /// MySora Enable (暫定)
        /// </summary>
        public static readonly string MIB_MYSORA_ENABLE = "1.3.6.1.4.1.2435.2.4.3.2435.5.36.32.0";
        /// <summary>
        /// Ope. BOC Enable (暫定)
        /// </summary>
        public static readonly string MIB_BOC_OPE_ENABLE = "1.3.6.1.4.1.2435.2.4.3.2435.5.44.4.0";

        /// <summary>
        /// 初期値(-256)
        /// </summary>
        public static readonly int INIT_VALUE = -256;

        /// <summary>
        /// The path is relative, so the DLL is only found when the process can resolve
        /// SupportModules\LorlaTix from its search path; otherwise the wrappers below catch
        /// DllNotFoundException.
        /// </summary>
        [DllImport(@"SupportModules\LorlaTix\LorlaTix.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetRequestInt(string destination, string oid,
            out int data);
        [DllImport(@"SupportModules\LorlaTix\LorlaTix.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetRequestInt(string destination, string oid, int request,
            out int data);
        // BrBOCSwitch (007) keeps the DLL in bin\ beside its exe: used when SupportModules\LorlaTix is not there.
        [DllImport("bin\\LorlaTix.dll", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetRequestInt")]
        private static extern int GetRequestIntBin(string destination, string oid, out int data);
        [DllImport("bin\\LorlaTix.dll", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SetRequestInt")]
        private static extern int SetRequestIntBin(string destination, string oid, int request, out int data);

        /// <summary>
        /// MIBデータ取得関数
        /// </summary>
        public static int GetRequest(string dest, string oid, ref int data)
        {
            try
            {
                // A null destination is rejected before the native call and reported as
                // InternalError (-200), which is outside the range of codes the DLL returns (0 to
                // 5).
                if (dest == null)
                {
                    ExportLogManager.WriteLog("GetRequestInt Error : Argument Error.(dest:null)");

                    //Argument Error
                    return (int)ReturnCode.InternalError;
                }

                // On failure the native code is passed back unchanged, so callers must compare
                // against ReturnCode rather than just test for zero; data is only meaningful when
                // ret is Success.
                int ret;
                try
                {
                    ret = GetRequestInt(dest, oid, out data);
                }
                catch (DllNotFoundException)
                {
                    ret = GetRequestIntBin(dest, oid, out data);
                }
                if (ret != (int)ReturnCode.Success)
                {
                    ExportLogManager.WriteLog("GetRequestInt Error : " + ret.ToString());
                }
                return ret;
            }
            catch (DllNotFoundException ex)
            {
                // Only a missing DLL is caught here; any other exception from the native call
                // reaches the caller.
                ExportLogManager.WriteLog("GetRequestInt Exception : " + ex.Message);
                return (int)ReturnCode.InternalError;
            }
        }

        /// <summary>
        /// MIBデータ設定関数
        /// </summary>
        public static int SetRequest(string dest, string oid, int request)
        {
            try
            {
                // Same null guard as GetRequest: the caller gets InternalError and nothing is
                // sent.
                if (dest == null)
                {
                    ExportLogManager.WriteLog("SetRequest Error : Argument Error.(dest:null)");

                    //Argument Error
                    return (int)ReturnCode.InternalError;
                }

                // The value returned by the set call is received but discarded; only the status
                // code reaches the caller.
                int data;
                int ret;
                try
                {
                    ret = SetRequestInt(dest, oid, request, out data);
                }
                catch (DllNotFoundException)
                {
                    ret = SetRequestIntBin(dest, oid, request, out data);
                }
                if (ret != (int)ReturnCode.Success)
                {
                    ExportLogManager.WriteLog("SetRequestInt Error : " + ret.ToString());
                }
                return ret;
            }
            catch (DllNotFoundException ex)
            {
                // A missing DLL is turned into InternalError so set and get fail the same way.
                ExportLogManager.WriteLog("SetRequestInt Exception : " + ex.Message);
                return (int)ReturnCode.InternalError;
            }
        }

        public LorlaTix()
        {

        }

        /// <summary>
        /// 戻り値
        /// </summary>
        public enum ReturnCode
        {
            /// <summary>
            /// Success
            /// </summary>
            Success = 0,
            /// <summary>
            /// PDUSizeError
            /// </summary>
            PDUSizeError = 1,
            /// <summary>
            /// NoSuchError
            /// </summary>
            NoSuchError = 2,
            /// <summary>
            /// RequestError
            /// </summary>
            RequestError = 3,
            /// <summary>
            /// ReadOnlyError
            /// </summary>
            ReadOnlyError = 4,
            /// <summary>
            /// OtherError
            /// </summary>
            OtherError = 5,
            /// <summary>
            /// Internal Error (Code Fixed)
            /// </summary>
            InternalError = -200      //内部エラー(返り値決定済み)
            
        }

        /// <summary>
        /// MySora Client Enable
        /// </summary>
        public enum MySoraClientEnable
        {
            /// <summary>
            /// Disable
            /// </summary>
            Disable = 0,
            /// <summary>
            /// Enable
            /// </summary>
            Enable = 1
        }

        /// <summary>
        /// BOC Support
        /// </summary>
        public enum BOCServicesSupport
        {
            /// <summary>
            /// 未サポート
            /// </summary>
            NotSupported = 0,
            /// <summary>
            /// サポート
            /// </summary>
            Supported = 1
        }

        /// <summary>
        /// Ope. BOC(控え) Enable
        /// </summary>
        public enum BOCOpeEnable
        {
            /// <summary>
            /// 無効
            /// </summary>
            Disable = 0,
            /// <summary>
            /// 有効
            /// </summary>
            Enable = 1
        }

        /// <summary>
        /// BOC Services Enable
        /// </summary>
        public enum BOCServicesEnable
        {
            /// <summary>
            /// 無効
            /// </summary>
            Disable = 0,
            /// <summary>
            /// 有効
            /// </summary>
            Enable = 1
        }
    }
}
