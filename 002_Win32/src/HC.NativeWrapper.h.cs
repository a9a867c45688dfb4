/*
 * Treats a CUsbControllerToken as a raw block with a buffer pointer at offset 0, an element count
 * at offset 4 and another int at offset 8. Init zeroes all three fields, GetUsbControllerToken and
 * GetSize read them, and Destroy or Release frees the buffer and zeroes the block again.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Versioning;
using System.Security;
using System.Security.Permissions;
using Norvirex.Platform.Win32;

unsafe internal partial class Module1 {
unsafe internal static ushort* GetUsbControllerToken(CUsbControllerToken* h, int nIndex)
{
		// Valid indexes run from 0 to count minus 1; with a count of 3, indexes 0, 1 and 2 return
		// element addresses, while -1 or 3 raise a native exception.
		if ((nIndex >= 0)&&(nIndex < (*(int*)((byte*)h+4))))
		{
			return (*(ushort**)h + nIndex);
		}

		RaiseException(3221225612,1,0,null);

		return default(ushort*);
}

unsafe internal static void CUsbControllerToken_Destroy(CUsbControllerToken* h)
{
		if (*(int*)h != 0)
		{
            free(*(void**)h);
			*(int*)h = 0;
		}

		*((int*)(((byte*)h)+4)) = 0;
		*((int*)(((byte*)h)+8)) = 0;
}

unsafe internal static int CUsbControllerToken_GetSize(CUsbControllerToken* h)
{
		return *(int*)(((byte*)h)+4);
}

unsafe internal static CUsbControllerToken* CUsbControllerToken_Init(CUsbControllerToken* h)
{
    *(int*)h = 0;
    *((int*)(((byte*)h)+4)) = 0;
    *((int*)(((byte*)h)+8)) = 0;

    return h;
}

unsafe internal static void CUsbControllerToken_Release(CUsbControllerToken* h)
{
    CUsbControllerToken_Destroy(h);
}
}
