/*
 * P/Invoke declarations for shell32. SHGetFileInfo returns a file's icon or its index in the
 * system image list, and SHGetImageList returns a system image list of a chosen size as the COM
 * IImageList. GetIcon on that list then produces the icon at the index. Combining these gives
 * icons larger than SHGetFileInfo alone offers.
 */
using System;
using System.Runtime.InteropServices;

namespace InstUI
{
    /// <summary>shell32: the system icon of a file and the shell's image lists (for the large program icon).</summary>
    internal static class WindowsShellAPI
    {
        /// <summary>
        /// cbFileInfo passed to SHGetFileInfo must be the marshalled size of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            /// <summary>
            /// Fixed-size character buffers held inline in the struct: 260 characters for the
            /// display name and 80 for the type name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        /// <summary>
        /// Flags combine with OR. LARGEICON is zero, so it is the default whenever SMALLICON is not
        /// set, and SYSICONINDEX fills iIcon with the system image list index.
        /// </summary>
        [Flags]
        public enum SHGFI : uint
        {
            SHGFI_ICON = 0x100,
            SHGFI_LARGEICON = 0x0,
            SHGFI_SMALLICON = 0x1,
            SHGFI_SYSICONINDEX = 0x4000,
        }

        /// <summary>
        /// Size choices for SHGetImageList; the values are the native SHIL_* constants.
        /// </summary>
        public enum SHIL
        {
            SHIL_LARGE = 0x0,
            SHIL_SMALL = 0x1,
            SHIL_EXTRALARGE = 0x2,
            SHIL_SYSSMALL = 0x3,
            SHIL_JUMBO = 0x4,
        }

        /// <summary>
        /// Must match the Guid attribute on IImageList below; it is passed by ref to SHGetImageList
        /// to request that interface.
        /// </summary>
        public static Guid IID_IImageList = new Guid("46EB5926-582E-4017-9FDF-E8998DAA0950");

        /// <summary>
        /// Only needed so that Draw's signature matches; the field order follows the native struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IMAGELISTDRAWPARAMS
        {
            public int cbSize;
            public IntPtr himl;
            public int i;
            public IntPtr hdcDst;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public int xBitmap;
            public int yBitmap;
            public int rgbBk;
            public int rgbFg;
            public int fStyle;
            public int dwRop;
            public int fState;
            public int Frame;
            public int crEffect;
        }

        /// <summary>The COM image list; members in vtable order up to GetIcon, the one used.</summary>
        [ComImport, Guid("46EB5926-582E-4017-9FDF-E8998DAA0950"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IImageList
        {
            /// <summary>
            /// Members follow the native vtable order after IUnknown, so a missing or reordered
            /// member would call the wrong slot. PreserveSig returns the HRESULT instead of
            /// throwing.
            /// </summary>
            [PreserveSig] int Add(IntPtr hbmImage, IntPtr hbmMask, ref int pi);
            [PreserveSig] int ReplaceIcon(int i, IntPtr hicon, ref int pi);
            [PreserveSig] int SetOverlayImage(int iImage, int iOverlay);
            [PreserveSig] int Replace(int i, IntPtr hbmImage, IntPtr hbmMask);
            [PreserveSig] int AddMasked(IntPtr hbmImage, int crMask, ref int pi);
            [PreserveSig] int Draw(ref IMAGELISTDRAWPARAMS pimldp);
            [PreserveSig] int Remove(int i);
            /// <summary>
            /// flags takes the native draw flags; on success, picon receives a new icon handle.
            /// </summary>
            [PreserveSig] int GetIcon(int i, int flags, ref IntPtr picon);
        }

        /// <summary>
        /// With SHGFI_SYSICONINDEX, the return value is the system image list handle and iIcon
        /// holds the index.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, out SHFILEINFO psfi, uint cbFileInfo, SHGFI uFlags);

        /// <summary>
        /// Bound by ordinal 727 rather than by name; the returned value is an HRESULT.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "#727")]
        public static extern int SHGetImageList(SHIL iImageList, ref Guid riid, out IImageList ppv);
    }
}
