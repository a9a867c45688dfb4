/*
 * Wraps a registry key stored in the first pointer field of a CHKeyHandler. Init leaves that field
 * untouched, GetRef and GetPointerUnsafe expose it, and Destroy closes a non-null key and then
 * zeroes the field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using Norvirex.Platform.Win32;

unsafe internal partial class Module1 {


unsafe internal static CHKeyHandler* CHKeyHandler_Init(CHKeyHandler* h)
{
        return h;
}

unsafe internal static void CHKeyHandler_Destroy(CHKeyHandler* h)
{
        HKEY__* key = *(HKEY__**)h;
        if (key != null)
        {
                RegCloseKey(key);
                *(int*)h = 0;
        }
}

unsafe internal static HKEY__** GetRef(CHKeyHandler* h)
{
        return ((HKEY__**)h);
}

unsafe internal static HKEY__* GetPointerUnsafe(CHKeyHandler* h)
{
 return *(HKEY__**)h;
}

}
