/*
 * Checks a file's Authenticode signature with WinVerifyTrust. The path is marshalled into an
 * unmanaged WINTRUST_FILE_INFO, WINTRUST_DATA points to that block, and the native status is
 * reduced to a bool. No UI is shown and revocation is not checked.
 */
using System;
using System.Runtime.InteropServices;

namespace FirmwareUpdateCheckLib.UpdateTool
{
    /// <summary>
    /// ファイルの署名を WinVerifyTrust で確認する
    /// </summary>
    public static class VerifyCheck
    {
        private static readonly Guid WINTRUST_ACTION_GENERIC_VERIFY_V2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

        /// <summary>
        /// The layout mirrors the native struct field for field, so order and types must not
        /// change. cbStruct tells the API which size it was given.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WINTRUST_FILE_INFO
        {
            public uint cbStruct;
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        /// <summary>
        /// Fields after pFile are left at zero, which passes no state action, no URL and no
        /// signature settings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WINTRUST_DATA
        {
            public uint cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public uint dwUIChoice;
            public uint fdwRevocationChecks;
            public uint dwUnionChoice;
            public IntPtr pFile;
            public uint dwStateAction;
            public IntPtr hWVTStateData;
            public IntPtr pwszURLReference;
            public uint dwProvFlags;
            public uint dwUIContext;
            public IntPtr pSignatureSettings;
        }

        /// <summary>
        /// Values of the matching native constants: no UI, no revocation checking, and a union that
        /// holds a file-info pointer.
        /// </summary>
        private const uint WTD_UI_NONE = 2;
        private const uint WTD_REVOKE_NONE = 0;
        private const uint WTD_CHOICE_FILE = 1;

        /// <summary>
        /// LPStruct marshals the Guid as a pointer to a GUID, which is what the native parameter
        /// expects.
        /// </summary>
        [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, ref WINTRUST_DATA pWVTData);

        /// <summary>
        /// 信頼できる署名があればtrue
        /// </summary>
        public static bool VerifyTrustCheck(string filePath)
        {
            var fileInfo = new WINTRUST_FILE_INFO { cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_FILE_INFO)), pcwszFilePath = filePath };
            // Unmanaged memory is needed because WINTRUST_DATA holds only a pointer to the file
            // info, and that block must stay valid for the whole call.
            var pFile = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINTRUST_FILE_INFO)));
            try
            {
                // fDeleteOld is false because the block is freshly allocated. This step also makes
                // the native copy of the path string.
                Marshal.StructureToPtr(fileInfo, pFile, false);
                var data = new WINTRUST_DATA
                {
                    cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_DATA)),
                    dwUIChoice = WTD_UI_NONE,
                    fdwRevocationChecks = WTD_REVOKE_NONE,
                    dwUnionChoice = WTD_CHOICE_FILE,
                    pFile = pFile,
                };
                // Zero means trusted; any nonzero status, such as for an unsigned or altered file,
                // gives false.
                return WinVerifyTrust(IntPtr.Zero, WINTRUST_ACTION_GENERIC_VERIFY_V2, ref data) == 0;
            }
            finally
            {
                // DestroyStructure frees the native path string made by StructureToPtr, and only
                // then is the block freed. Both steps also run when the call throws.
                Marshal.DestroyStructure(pFile, typeof(WINTRUST_FILE_INFO));
                Marshal.FreeHGlobal(pFile);
            }
        }
    }
}
