/* Stand-in for the Windows SetupAPI (setupapi.dll) and the registry reads on a device interface key
 * (advapi32 RegQueryValueExW / RegCloseKey on the key SetupDiOpenDeviceInterfaceRegKey opens), as
 * 002 Norvirex.Platform.Win32 calls them: SetupDiGetClassDevsW, SetupDiEnumDeviceInterfaces,
 * SetupDiGetDeviceInterfaceDetailW, SetupDiGetDeviceRegistryPropertyW, SetupDiOpenDeviceInterfaceW,
 * SetupDiOpenDeviceInterfaceRegKey, SetupDiDestroyDeviceInfoList. There is no USB bus here: the present devices are the lines of the USB
 * device list (see usbdevices.h). Interface classes: USB device (every device), USB printing
 * (Functions has "print"), still image (Functions has "scan"). Device paths look like Windows':
 *     \\?\usb#vid_04f9&pid_0370#SERIAL#{interface class guid}
 * A printing interface's key holds "Base Name" (letters of Port) and "Port Number" (its digits), as
 * the USB port monitor writes them. Errors set errno to the Win32 code (Mono's GetLastWin32Error
 * reads errno). */
#include "usbdevices.h"
#include <errno.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_DATA 13
#define ERROR_MORE_DATA 234
#define REG_SZ 1
#define REG_DWORD 4
#define SPDRP_DEVICEDESC 0x0
#define SPDRP_MFG 0xB
#define SPDRP_FRIENDLYNAME 0xC
#define SPDRP_LOCATION_INFORMATION 0xD
#define MAX_SET 32
#define KEY_BASE 0x5E70000

typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef struct { uint32_t cbSize; GUID ClassGuid; uint32_t DevInst; uintptr_t Reserved; } SP_DEVINFO_DATA;
typedef struct { uint32_t cbSize; GUID InterfaceClassGuid; uint32_t Flags; uintptr_t Reserved; } SP_DEVICE_INTERFACE_DATA;

static const GUID usb_device_guid = { 0xA5DCBF10, 0x6530, 0x11D2, { 0x90, 0x1F, 0x00, 0xC0, 0x4F, 0xB9, 0x51, 0xED } };
static const GUID usb_print_guid = { 0x28D78FAD, 0x5A12, 0x11D1, { 0xAE, 0x5B, 0x00, 0x00, 0xF8, 0x03, 0xA8, 0xC2 } };
static const GUID image_guid = { 0x6BDD1FC6, 0x810F, 0x11D0, { 0xBE, 0xC7, 0x08, 0x00, 0x2B, 0xE2, 0x09, 0x2F } };

/* One snapshot of the present devices exposing one interface class. */
struct device_set { int used; GUID guid; int count; struct usb_device devices[64]; };
static struct device_set sets[MAX_SET];

static int same_guid(const GUID *a, const GUID *b) { return memcmp(a, b, sizeof(GUID)) == 0; }

static struct device_set *set_of(void *h)
{
    intptr_t i = (intptr_t)h - 1;
    if (i < 0 || i >= MAX_SET || !sets[i].used) { errno = ERROR_INVALID_HANDLE; return NULL; }
    return &sets[i];
}

static int has_interface(const struct usb_device *d, const GUID *g)
{
    if (same_guid(g, &usb_device_guid)) return 1;
    if (same_guid(g, &usb_print_guid)) return usb_has_function(d, "print");
    if (same_guid(g, &image_guid)) return usb_has_function(d, "scan");
    return 0;
}

void *SetupDiGetClassDevsW(const GUID *classGuid, const wchar *enumerator, void *hwndParent, uint32_t flags)
{
    struct usb_device d;
    int i, n;
    (void)enumerator; (void)hwndParent; (void)flags;
    if (!classGuid) { errno = ERROR_INVALID_PARAMETER; return (void *)(intptr_t)-1; }
    for (i = 0; i < MAX_SET && sets[i].used; i++) ;
    if (i == MAX_SET) { errno = ERROR_INVALID_HANDLE; return (void *)(intptr_t)-1; }
    memset(&sets[i], 0, sizeof sets[i]);
    sets[i].used = 1;
    sets[i].guid = *classGuid;
    for (n = 0; sets[i].count < 64 && usb_device_at(n, &d); n++)
        if (has_interface(&d, classGuid)) sets[i].devices[sets[i].count++] = d;
    return (void *)(intptr_t)(i + 1);
}

int SetupDiDestroyDeviceInfoList(void *h)
{
    struct device_set *s = set_of(h);
    if (!s) return 0;
    s->used = 0;
    return 1;
}

int SetupDiEnumDeviceInterfaces(void *h, SP_DEVINFO_DATA *devInfo, const GUID *guid, uint32_t index, SP_DEVICE_INTERFACE_DATA *data)
{
    struct device_set *s = set_of(h);
    (void)devInfo;
    if (!s) return 0;
    if (!guid || !data) { errno = ERROR_INVALID_PARAMETER; return 0; }
    if (!same_guid(guid, &s->guid) || index >= (uint32_t)s->count) { errno = ERROR_NO_MORE_ITEMS; return 0; }
    data->InterfaceClassGuid = *guid;
    data->Flags = 1; /* SPINT_ACTIVE */
    data->Reserved = index;
    return 1;
}

static struct usb_device *device_of(struct device_set *s, uintptr_t index)
{
    if (index >= (uintptr_t)s->count) { errno = ERROR_INVALID_PARAMETER; return NULL; }
    return &s->devices[index];
}

/* The detail structure is SP_DEVICE_INTERFACE_DETAIL_DATA_W: a DWORD cbSize, then the path. */
int SetupDiGetDeviceInterfaceDetailW(void *h, const SP_DEVICE_INTERFACE_DATA *data, void *detail, uint32_t size, uint32_t *required, SP_DEVINFO_DATA *devInfo)
{
    struct device_set *s = set_of(h);
    struct usb_device *d;
    char path[512];
    wchar wpath[512];
    uint32_t need;
    size_t len;
    const GUID *g;
    if (!s) return 0;
    if (!data || !(d = device_of(s, data->Reserved))) { errno = ERROR_INVALID_PARAMETER; return 0; }
    g = &s->guid;
    snprintf(path, sizeof path, "\\\\?\\usb#vid_%04x&pid_%04x#%s#{%08x-%04x-%04x-%02x%02x-%02x%02x%02x%02x%02x%02x}",
             d->vid, d->pid, d->serial, g->Data1, g->Data2, g->Data3, g->Data4[0], g->Data4[1], g->Data4[2],
             g->Data4[3], g->Data4[4], g->Data4[5], g->Data4[6], g->Data4[7]);
    len = usb_to_utf16(path, wpath, 512);
    need = 4 + (uint32_t)(len + 1) * 2;
    if (required) *required = need;
    if (devInfo) { devInfo->ClassGuid = *g; devInfo->DevInst = (uint32_t)data->Reserved; devInfo->Reserved = data->Reserved; }
    if (!detail || size < need) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    memcpy((char *)detail + 4, wpath, (len + 1) * 2);
    return 1;
}

int SetupDiGetDeviceRegistryPropertyW(void *h, const SP_DEVINFO_DATA *devInfo, uint32_t property, uint32_t *regType, void *buffer, uint32_t size, uint32_t *required)
{
    struct device_set *s = set_of(h);
    struct usb_device *d;
    char text[512];
    wchar wtext[512];
    uint32_t need;
    size_t len;
    if (!s) return 0;
    if (!devInfo || !(d = device_of(s, devInfo->Reserved))) { errno = ERROR_INVALID_PARAMETER; return 0; }
    switch (property) {
    case SPDRP_DEVICEDESC: usb_copy(text, d->model, sizeof text); break;
    case SPDRP_MFG: usb_copy(text, d->manufacturer, sizeof text); break;
    case SPDRP_FRIENDLYNAME: snprintf(text, sizeof text, "%s %s", d->manufacturer, d->model); break;
    case SPDRP_LOCATION_INFORMATION: snprintf(text, sizeof text, "Port_#%04d.Hub_#0001", d->index + 1); break;
    default: errno = ERROR_INVALID_DATA; return 0;
    }
    len = usb_to_utf16(text, wtext, 512);
    need = (uint32_t)(len + 1) * 2;
    if (regType) *regType = REG_SZ;
    if (required) *required = need;
    if (!buffer || size < need) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    memcpy(buffer, wtext, need);
    return 1;
}

/* Finds an interface of the set by its device path (case does not matter, like Windows'). */
int SetupDiOpenDeviceInterfaceW(void *h, const wchar *devicePath, uint32_t flags, SP_DEVICE_INTERFACE_DATA *data)
{
    struct device_set *s = set_of(h);
    char want[512], have[512];
    uint8_t detail[1100];
    SP_DEVICE_INTERFACE_DATA probe;
    int i;
    (void)flags;
    if (!s) return 0;
    if (!devicePath || !data) { errno = ERROR_INVALID_PARAMETER; return 0; }
    usb_to_utf8(devicePath, want, sizeof want);
    for (i = 0; i < s->count; i++) {
        memset(&probe, 0, sizeof probe);
        probe.InterfaceClassGuid = s->guid;
        probe.Reserved = (uintptr_t)i;
        if (!SetupDiGetDeviceInterfaceDetailW(h, &probe, detail, sizeof detail, NULL, NULL)) continue;
        usb_to_utf8((const wchar *)(detail + 4), have, sizeof have);
        if (strcasecmp(have, want) == 0) {
            data->InterfaceClassGuid = s->guid;
            data->Flags = 1;
            data->Reserved = (uintptr_t)i;
            return 1;
        }
    }
    errno = ERROR_NO_MORE_ITEMS;
    return 0;
}

/* The key handle names the device by its place in the list. */
void *SetupDiOpenDeviceInterfaceRegKey(void *h, const SP_DEVICE_INTERFACE_DATA *data, uint32_t reserved, uint32_t samDesired)
{
    struct device_set *s = set_of(h);
    struct usb_device *d;
    (void)reserved; (void)samDesired;
    if (!s) return (void *)(intptr_t)-1;
    if (!data || !(d = device_of(s, data->Reserved))) return (void *)(intptr_t)-1;
    if (!same_guid(&s->guid, &usb_print_guid) || !d->port[0]) { errno = ERROR_FILE_NOT_FOUND; return (void *)(intptr_t)-1; }
    return (void *)(intptr_t)(KEY_BASE + d->index);
}

int RegCloseKey(void *key) { (void)key; return 0; }

int RegQueryValueExW(void *key, const wchar *valueName, uint32_t *reserved, uint32_t *type, uint8_t *data, uint32_t *size)
{
    struct usb_device d;
    char name[128];
    intptr_t index = (intptr_t)key - KEY_BASE;
    (void)reserved;
    if (index < 0 || !usb_device_at((int)index, &d)) return ERROR_INVALID_HANDLE;
    usb_to_utf8(valueName, name, sizeof name);
    if (strcasecmp(name, "Port Number") == 0) {
        uint32_t number = (uint32_t)atoi(d.port + strcspn(d.port, "0123456789"));
        if (type) *type = REG_DWORD;
        if (!data) { if (size) *size = 4; return 0; }
        if (!size || *size < 4) { if (size) *size = 4; return ERROR_MORE_DATA; }
        memcpy(data, &number, 4);
        *size = 4;
        return 0;
    }
    if (strcasecmp(name, "Base Name") == 0) {
        char base[32];
        wchar wbase[32];
        uint32_t need;
        usb_copy(base, d.port, sizeof base);
        base[strcspn(base, "0123456789")] = 0;
        need = (uint32_t)(usb_to_utf16(base, wbase, 32) + 1) * 2;
        if (type) *type = REG_SZ;
        if (!data) { if (size) *size = need; return 0; }
        if (!size || *size < need) { if (size) *size = need; return ERROR_MORE_DATA; }
        memcpy(data, wbase, need);
        *size = need;
        return 0;
    }
    return ERROR_FILE_NOT_FOUND;
}
