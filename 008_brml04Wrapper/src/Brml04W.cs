/*
 * Declares the native entry points of brml04DllWrapper.dll and exposes them as instance methods
 * that turn the raw int each native call returns into the ErrorCode enum. The Open overloads pick
 * a device either by printer name or by WinUSB vendor name, product name and GUID, each in a
 * normal or low-priority form. Each Open writes the native handle into the caller's ref int, and
 * the caller passes that handle to Send, Receive and Close. SendPJLData frames the text with
 * PJLByteDataConverter before sending it. ReceiveData trims the caller's buffer to the reported
 * size and decodes it as ASCII. The class keeps no state of its own.
 */
using System;
using System.Linq;

namespace brml04Wrapper
{
    // ブラザー製 UsbCommunicationDll のラッパーライブラリ
    public class Brml04W
    {
        /// <summary>
        /// The native side writes the opened handle through the ref parameter, and CharSet.Unicode
        /// marshals printerName as a UTF-16 string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("brml04DllWrapper.dll", EntryPoint = "OpenDevice", 
            CharSet = System.Runtime.InteropServices.CharSet.Unicode, 
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl
        )]
        private extern static int OpenDevice(string printerName, ref int handle);

        [System.Runtime.InteropServices.DllImport("brml04DllWrapper.dll", EntryPoint = "OpenDeviceLowPriolity",
            CharSet = System.Runtime.InteropServices.CharSet.Unicode,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl
        )]
        private extern static int OpenDeviceLowPriolity(string printerName, ref int handle);

        /// <summary>
        /// Properties cannot be passed by ref, so callers hand over a local Guid and the native
        /// side receives a pointer to it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("brml04DllWrapper.dll", EntryPoint = "OpenDeviceWinUSB",
            CharSet = System.Runtime.InteropServices.CharSet.Unicode,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl
        )]
        private extern static int OpenDeviceWinUSB(string venderName, string productName, ref Guid guid, ref int handle);

        [System.Runtime.InteropServices.DllImport("brml04DllWrapper.dll", EntryPoint = "OpenDeviceWinUSBLowLevel",
            CharSet = System.Runtime.InteropServices.CharSet.Unicode,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl
        )]
        private extern static int OpenDeviceWinUSBLowLevel(string venderName, string productName, ref Guid guid, ref int handle);

        [System.Runtime.InteropServices.DllImport("brml04DllWrapper.dll", EntryPoint = "CloseDevice",
        CharSet = System.Runtime.InteropServices.CharSet.Unicode,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl
        )]
        private extern static int CloseDevice(int deviceHandle);

        /// <summary>
        /// The array is passed as a pointer with no length of its own, so bufferSize is what bounds
        /// how much the native side reads.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("brml04DllWrapper.dll", EntryPoint = "Send",
            CharSet = System.Runtime.InteropServices.CharSet.Unicode,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl
        )]
        private extern static int Send(int deviceHandle, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] dataBuffer, int bufferSize);

        /// <summary>
        /// The Out attribute copies native writes back into the managed array, and responsedSize
        /// reports how many of those bytes are valid.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("brml04DllWrapper.dll", EntryPoint = "Receive", 
            CharSet = System.Runtime.InteropServices.CharSet.Ansi,
            CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl
        )]
        private extern static int Receive(int deviceHandle, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] dataBuffer, int bufferSize, ref int responsedSize);

        // 通信エラーコード
        public enum ErrorCode
        {
            /// <summary>
            /// ToErrorCode casts native ints straight to this enum, so each value must equal the
            /// native code it names.
            /// </summary>
            NoError = 0,
            ErrorExcludedByOtherCommunication = 1,
            Error_FailedCommunication = 2,
            ErrorExcludedByForcedClose = 3,
            ErrorOutOfResources = 4,
            ErrorInvalidParam = 5,
            /// <summary>
            /// Native codes that are not listed here are collapsed into this value.
            /// </summary>
            OtherError = -1,
        }

        // USB 通信デバイスの開く
        public ErrorCode Open(string printerName, ref int handle)
        {
            // The handle is only written by the native call, and the caller keeps it for the later
            // Send, Receive and Close calls.
            return ToErrorCode(OpenDevice(printerName, ref handle));
        }

        public ErrorCode OpenLowPriolity(string printerName, ref int handle)
        {
            return ToErrorCode(OpenDeviceLowPriolity(printerName, ref handle));
        }

        public ErrorCode Open(string venderName, string productName, ref Guid guid, ref int handle)
        {
            return ToErrorCode(OpenDeviceWinUSB(venderName, productName, ref guid, ref handle));
        }

        public ErrorCode OpenLowPriolity(string venderName, string productName, ref Guid guid, ref int handle)
        {
            return ToErrorCode(OpenDeviceWinUSBLowLevel(venderName, productName, ref guid, ref handle));
        }

        // USB通信デバイスを閉じる
        public int Close(int deviceHandle)
        {
            // Unlike the other methods, this returns the raw native int without mapping it to
            // ErrorCode.
            return CloseDevice(deviceHandle);
        }

        public ErrorCode SendPJLData(int deviceHandle, string data)
        {
            // For "@PJL INFO STATUS" this builds ESC "%-12345X", then the text, then CR LF, ESC
            // "%-12345X", CR LF, all as ASCII bytes.
            var pjlData = PJLByteDataConverter.ConvertToByteCommand(data);
            var result = Send(deviceHandle, pjlData, pjlData.Length);
            return ToErrorCode(result);
        }

        public ErrorCode ReceiveData(int deviceHandle, out string receivedData, ref byte[] receivedRawData)
        {
            int size = 0;

            // receivedRawData must be non-null, and its length caps how many bytes the native side
            // may write.
            var result = Receive(deviceHandle, receivedRawData, receivedRawData.Length, ref size);
            // This replaces the caller's array with a trimmed copy even when the call failed. For
            // example, a 10000-byte buffer with size 42 becomes a 42-byte array, and a size left
            // at 0 gives an empty array.
            receivedRawData = receivedRawData.Take(size).ToArray();
            receivedData = PJLByteDataConverter.ConvertToString(receivedRawData);
            return ToErrorCode(result);
        }

        private ErrorCode ToErrorCode(int returnCode)
        {
            // IsDefined checks the numeric value, so 7 maps to OtherError, and -1 maps to
            // OtherError through its defined value.
            if (Enum.IsDefined(typeof(ErrorCode), returnCode) == false)
            {
                return ErrorCode.OtherError;
            }
            return (ErrorCode)returnCode;
        }
    }
    
}
