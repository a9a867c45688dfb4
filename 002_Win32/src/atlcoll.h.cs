/*
 * Reads a CHandle block: the raw handle sits at offset 4, and IsNotNullPtr returns true when that
 * value differs from the int at offset 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using Norvirex.Platform.Win32;

unsafe internal partial class Module1 {

unsafe internal static void* GetEventLogRawHandle(CHandle* h)
{
 return *(void**)((byte*)h+4);
}

[return: MarshalAs(UnmanagedType.U1)]
unsafe internal static bool IsNotNullPtr(CHandle* h)
{
 return *(int*)((byte*)h+4) != *(int*)h;
}


}
