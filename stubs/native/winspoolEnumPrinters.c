/* Stand-in for the Windows spooler's EnumPrintersW (winspool.drv), level 5 only, as 002
 * Norvirex.Platform.Win32 calls it to find the printer queue on a USB port (the other spooler calls
 * are in winspool.c). The local printers are the printer queues of the USB device list (see
 * usbdevices.h): each line with a PrinterName gives one printer on its Port. The buffer is laid out
 * like Windows': the PRINTER_INFO_5W array first, then the strings. Errors set errno to the Win32
 * code. */
#include "usbdevices.h"
#include <errno.h>

#define ERROR_INVALID_LEVEL 124
#define ERROR_INSUFFICIENT_BUFFER 122

typedef struct {
    wchar *pPrinterName, *pPortName;
    uint32_t Attributes, DeviceNotSelectedTimeout, TransmissionRetryTimeout;
} PRINTER_INFO_5W;

int EnumPrintersW(uint32_t flags, const wchar *name, uint32_t level, uint8_t *buffer, uint32_t size, uint32_t *needed, uint32_t *returned)
{
    struct usb_device d;
    uint32_t count = 0, chars = 0, need;
    int n;
    wchar *text;
    (void)flags; (void)name;
    if (returned) *returned = 0;
    if (level != 5) { errno = ERROR_INVALID_LEVEL; return 0; }
    for (n = 0; usb_device_at(n, &d); n++) {
        if (!d.printer[0]) continue;
        count++;
        chars += strlen(d.printer) + 1 + strlen(d.port) + 1;
    }
    need = count * sizeof(PRINTER_INFO_5W) + chars * 2;
    if (needed) *needed = need;
    if (!buffer || size < need) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    text = (wchar *)(buffer + count * sizeof(PRINTER_INFO_5W));
    count = 0;
    for (n = 0; usb_device_at(n, &d); n++) {
        PRINTER_INFO_5W *p = (PRINTER_INFO_5W *)buffer + count;
        if (!d.printer[0]) continue;
        memset(p, 0, sizeof *p);
        p->Attributes = 0x40; /* PRINTER_ATTRIBUTE_LOCAL */
        p->pPrinterName = text;
        text += usb_to_utf16(d.printer, text, strlen(d.printer) + 1) + 1;
        p->pPortName = text;
        text += usb_to_utf16(d.port, text, strlen(d.port) + 1) + 1;
        count++;
    }
    if (returned) *returned = count;
    return 1;
}
