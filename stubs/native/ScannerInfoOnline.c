/* Stand-in for the online checks of the vendor's native ScannerInfo.dll (not in the repo), called by
 * 019 ScannerInfoWrapper (GetScannerInfo is in ScannerInfo.c):
 *   IsWinUSBDeviceOnline(vid, pid): the USB device is in the USB device list (see usbdevices.h) and
 *     has a scanner ("scan").
 *   IsNetDeviceOnline(destination): the device answers an SNMPv1 GET of sysObjectID (community
 *     "public", UDP 161, 1 s, 2 tries) at the destination (IPv4 address or host name).
 * Both return a Win32 BOOL (4 bytes). */
#include "usbdevices.h"
#include <arpa/inet.h>
#include <netdb.h>
#include <netinet/in.h>
#include <poll.h>
#include <sys/socket.h>
#include <unistd.h>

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
    /* GetRequest, request id 1, sysObjectID.0 (1.3.6.1.2.1.1.2.0) */
    static const unsigned char get[] = {
        0x30, 0x26, 0x02, 0x01, 0x00, 0x04, 0x06, 'p', 'u', 'b', 'l', 'i', 'c',
        0xA0, 0x19, 0x02, 0x01, 0x01, 0x02, 0x01, 0x00, 0x02, 0x01, 0x00,
        0x30, 0x0E, 0x30, 0x0C, 0x06, 0x08, 0x2B, 0x06, 0x01, 0x02, 0x01, 0x01, 0x02, 0x00, 0x05, 0x00 };
    char host[256];
    unsigned char reply[1500];
    struct addrinfo hints, *res = NULL;
    struct pollfd p;
    int fd, tries, online = 0;
    if (!destination || !*destination) return 0;
    usb_to_utf8(destination, host, sizeof host);
    memset(&hints, 0, sizeof hints);
    hints.ai_family = AF_INET;
    hints.ai_socktype = SOCK_DGRAM;
    if (getaddrinfo(host, "161", &hints, &res) != 0 || !res) return 0;
    fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (fd >= 0) {
        for (tries = 0; tries < 2 && !online; tries++) {
            if (sendto(fd, get, sizeof get, 0, res->ai_addr, res->ai_addrlen) < 0) break;
            p.fd = fd;
            p.events = POLLIN;
            p.revents = 0;
            /* An SNMP message (a SEQUENCE) from the device counts, whatever its error status. */
            if (poll(&p, 1, 1000) > 0 && recv(fd, reply, sizeof reply, 0) > 0 && reply[0] == 0x30) online = 1;
        }
        close(fd);
    }
    freeaddrinfo(res);
    return online;
}
