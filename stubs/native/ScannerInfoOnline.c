/* Stand-in for the online checks of the vendor's native ScannerInfo.dll (not in the repo), called by
 * 019 ScannerInfoWrapper (GetScannerInfo is in ScannerInfo.c):
 *   IsWinUSBDeviceOnline(vid, pid): the USB device is in the USB device list (see usbdevices.h) and
 *     has a scanner ("scan").
 *   IsNetDeviceOnline(destination): the device answers an SNMPv1 GET of sysObjectID (community
 *     "public", 1 s, 2 tries) at the destination (a loopback address or host name; port
 *     STANDIN_SNMP_PORT, default 161, see snmpv1.h).
 * Both return a Win32 BOOL (4 bytes). */
#include "usbdevices.h"
#include "snmpv1.h"

int IsWinUSBDeviceOnline(int vid, int pid)
{
    struct usb_device d;
    int n;
    for (n = 0; usb_device_at(n, &d); n++)
        if (d.vid == vid && d.pid == pid && usb_has_function(&d, "scan")) return 1;
    return 0;
}

int IsNetDeviceOnline(const wchar *destination)
{
    char host[256];
    snmp_value v;
    if (!destination || !*destination) return 0;
    usb_to_utf8(destination, host, sizeof host);
    /* An answer from the device counts, whatever its error status. */
    return snmp_request(host, "public", 0xA0, "1.3.6.1.2.1.1.2.0", 0, &v, 1000, 2) != SNMP_NO_ANSWER;
}
