/*
 * Helpers for the USB enumerator: they locate the connection information inside a CUsbInfo, read a
 * string descriptor once for each language ID, and test a vendor value against a list of masks.
 */
using System.Runtime.InteropServices;
using Norvirex.Platform.Win32;

unsafe internal partial class Module1 {

    internal static _USB_NODE_CONNECTION_INFORMATION_EX* GetConnectionInformation(CUsbDeviceEnumerator.CUsbInfo* h)
    {
        return (_USB_NODE_CONNECTION_INFORMATION_EX*)((byte*)h + 112);
    }

    // Reads the string descriptor once for every supported language.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetStringDescriptors(CUsbDeviceEnumerator* h, void* hHubDevice, uint ConnectionIndex, byte DescriptorIndex, uint NumLanguageIDs, ushort* LanguageIDs, CStringDescriptorArray* acDescriptor)
    {
        for (uint i = 0; i < NumLanguageIDs; i++)
        {
            GetStringDescriptor(h, hHubDevice, ConnectionIndex, DescriptorIndex, *LanguageIDs, acDescriptor);
            LanguageIDs++;
        }

        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsVendorSupported(CUsbDeviceEnumerator* h, int Vendor, UsbDeviceVendor[] vendors)
    {
        for (int i = 0; i < vendors.Length; i++)
        {
            // Matches when every bit of Vendor is set in the entry; for example, 0x2 matches 0x6.
            if (((int)vendors[i] & Vendor) == Vendor)
            {
                return true;
            }
        }

        return false;
    }
}
