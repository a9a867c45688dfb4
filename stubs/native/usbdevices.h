/* Shared by the native USB stand-ins (brml04DllWrapper.c, setupapi.c, ScannerInfoOnline.c): there is no
 * USB bus here, so the "connected USB devices" are the lines of a device list file: the path in the
 * environment variable USB_DEVICE_LIST, else "usbdevices.txt" in the current directory. It is read
 * again at every call, so removing a line unplugs that device. One device a line, fields separated
 * by '|' ('#' starts a comment line):
 *     VID|PID|Serial|Manufacturer|Model|Functions|PrinterName|Port|RawPort
 * VID/PID decimal or 0x hex; Functions a comma list of print, scan, workflow; PrinterName the printer
 * queue set up on the device's USB port (empty: no printer driver); Port the USB port monitor's port
 * name (e.g. USB001); RawPort the TCP port on 127.0.0.1 where the device stand-in takes PJL, which is
 * the "USB channel" of the device. */
#ifndef USBDEVICES_H
#define USBDEVICES_H
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef uint16_t wchar;

struct usb_device {
    int vid, pid, rawport, index;
    char serial[128], manufacturer[128], model[128], functions[128], printer[256], port[32];
};

static char *usb_field(char **line)
{
    char *start = *line, *bar = strchr(start, '|');
    if (bar) { *bar = 0; *line = bar + 1; }
    else { start[strcspn(start, "\r\n")] = 0; *line = start + strlen(start); }
    return start;
}

static void usb_copy(char *dst, const char *src, size_t size)
{
    strncpy(dst, src, size - 1);
    dst[size - 1] = 0;
}

/* Reads the n-th device (0-based) of the list; returns 0 when there is none. */
static int usb_device_at(int n, struct usb_device *d)
{
    const char *path = getenv("USB_DEVICE_LIST");
    char buf[2048];
    int i = 0, found = 0;
    FILE *f = fopen(path && *path ? path : "usbdevices.txt", "r");
    if (!f) return 0;
    while (!found && fgets(buf, sizeof buf, f)) {
        char *p = buf;
        if (buf[0] == '#' || buf[0] == '\n' || buf[0] == '\r' || buf[0] == 0) continue;
        if (i++ != n) continue;
        memset(d, 0, sizeof *d);
        d->index = n;
        d->vid = (int)strtol(usb_field(&p), NULL, 0);
        d->pid = (int)strtol(usb_field(&p), NULL, 0);
        usb_copy(d->serial, usb_field(&p), sizeof d->serial);
        usb_copy(d->manufacturer, usb_field(&p), sizeof d->manufacturer);
        usb_copy(d->model, usb_field(&p), sizeof d->model);
        usb_copy(d->functions, usb_field(&p), sizeof d->functions);
        usb_copy(d->printer, usb_field(&p), sizeof d->printer);
        usb_copy(d->port, usb_field(&p), sizeof d->port);
        d->rawport = atoi(usb_field(&p));
        if (d->rawport == 0) d->rawport = 9100;
        found = 1;
    }
    fclose(f);
    return found;
}

static int usb_has_function(const struct usb_device *d, const char *function)
{
    char buf[128], *tok, *save;
    usb_copy(buf, d->functions, sizeof buf);
    for (tok = strtok_r(buf, ", ", &save); tok; tok = strtok_r(NULL, ", ", &save))
        if (strcasecmp(tok, function) == 0) return 1;
    return 0;
}

static void usb_to_utf8(const wchar *w, char *out, size_t size)
{
    size_t n = 0;
    for (; w && *w && n + 4 < size; w++) {
        uint32_t c = *w;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = 0xC0 | (c >> 6); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xE0 | (c >> 12); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

/* UTF-8 to UTF-16 into at most size units (terminator included); returns the units written without
 * the terminator. */
static size_t usb_to_utf16(const char *s, wchar *out, size_t size)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t n = 0;
    while (*p && n + 1 < size) {
        uint32_t c;
        if (*p < 0x80) c = *p++;
        else if (*p < 0xE0) { c = ((p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (*p < 0xF0) { c = ((p[0] & 0x0F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else { p += 4; c = '?'; }
        out[n++] = (wchar)c;
    }
    if (size) out[n] = 0;
    return n;
}

#endif
