/* Stand-in for the vendor's native brml04DllWrapper.dll (not in the repo), called by 008 brml04Wrapper:
 * OpenDevice, OpenDeviceLowPriolity (by printer queue name), OpenDeviceWinUSB, OpenDeviceWinUSBLowLevel
 * (by "VID_xxxx" / "PID_xxxx"), CloseDevice, Send, Receive. There is no USB here: the device is looked
 * up in the USB device list (see usbdevices.h) and its "USB channel" is a TCP connection to the
 * device stand-in's raw port on 127.0.0.1, which answers the PJL that is sent.
 * Return codes as 008's Brml04W.ErrorCode: 0 no error, 1 excluded by another communication, 2 failed
 * communication, 3 excluded by a forced close, 5 invalid parameter. A device is held by one handle at
 * a time; an open of normal priority takes a device away from a low-priority holder (whose next call
 * gets 3), a low-priority open of a held device gets 1. */
#include "usbdevices.h"
#include <arpa/inet.h>
#include <netinet/in.h>
#include <poll.h>
#include <pthread.h>
#include <sys/socket.h>
#include <unistd.h>

#define MAX_HANDLES 64
#define RECEIVE_WAIT_MS 300

struct channel {
    int used, fd, device, low, forced;
    int len;                    /* bytes received from the device and not yet given out */
    unsigned char buf[16384];
};

static struct channel channels[MAX_HANDLES];
static pthread_mutex_t channels_lock = PTHREAD_MUTEX_INITIALIZER;

static int connect_raw(int port)
{
    struct sockaddr_in a;
    int fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0) return -1;
    memset(&a, 0, sizeof a);
    a.sin_family = AF_INET;
    a.sin_port = htons((uint16_t)port);
    a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (connect(fd, (struct sockaddr *)&a, sizeof a) != 0) { close(fd); return -1; }
    return fd;
}

static int open_device(const struct usb_device *d, int low, int *handle)
{
    int i, slot = -1, fd, result = 0;
    pthread_mutex_lock(&channels_lock);
    for (i = 0; i < MAX_HANDLES; i++) {
        struct channel *c = &channels[i];
        if (!c->used || c->forced || c->device != d->index) continue;
        if (low || !c->low) { result = 1; goto out; }
        c->forced = 1;
        close(c->fd);
        c->fd = -1;
    }
    for (i = 0; i < MAX_HANDLES && slot < 0; i++) if (!channels[i].used) slot = i;
    if (slot < 0) { result = 4; goto out; }
    fd = connect_raw(d->rawport);
    if (fd < 0) { result = 2; goto out; }
    channels[slot].used = 1;
    channels[slot].fd = fd;
    channels[slot].device = d->index;
    channels[slot].low = low;
    channels[slot].forced = 0;
    channels[slot].len = 0;
    *handle = slot + 1;
out:
    pthread_mutex_unlock(&channels_lock);
    return result;
}

static int open_by_printer(const wchar *printerName, int low, int *handle)
{
    char name[512];
    struct usb_device d;
    int n;
    if (!printerName || !handle || !*printerName) return 5;
    usb_to_utf8(printerName, name, sizeof name);
    for (n = 0; usb_device_at(n, &d); n++)
        if (d.printer[0] && strcasecmp(d.printer, name) == 0) return open_device(&d, low, handle);
    return 2;
}

/* "VID_04F9" / "PID_0370" (the prefix is optional, case does not matter). */
static int parse_id(const wchar *w, const char *prefix)
{
    char s[64];
    usb_to_utf8(w, s, sizeof s);
    return (int)strtol(strncasecmp(s, prefix, 4) == 0 ? s + 4 : s, NULL, 16);
}

static int open_by_id(const wchar *venderName, const wchar *productName, const void *guid, int low, int *handle)
{
    struct usb_device d;
    int n, vid, pid;
    if (!venderName || !productName || !guid || !handle) return 5;
    vid = parse_id(venderName, "VID_");
    pid = parse_id(productName, "PID_");
    for (n = 0; usb_device_at(n, &d); n++)
        if (d.vid == vid && d.pid == pid) return open_device(&d, low, handle);
    return 2;
}

int OpenDevice(const wchar *printerName, int *handle) { return open_by_printer(printerName, 0, handle); }
int OpenDeviceLowPriolity(const wchar *printerName, int *handle) { return open_by_printer(printerName, 1, handle); }
int OpenDeviceWinUSB(const wchar *venderName, const wchar *productName, const void *guid, int *handle)
{
    return open_by_id(venderName, productName, guid, 0, handle);
}
int OpenDeviceWinUSBLowLevel(const wchar *venderName, const wchar *productName, const void *guid, int *handle)
{
    return open_by_id(venderName, productName, guid, 1, handle);
}

/* The channel of a handle, or the error code for it. */
static int channel_of(int handle, struct channel **c)
{
    if (handle < 1 || handle > MAX_HANDLES || !channels[handle - 1].used) return 5;
    *c = &channels[handle - 1];
    return (*c)->forced ? 3 : 0;
}

int CloseDevice(int deviceHandle)
{
    struct channel *c;
    int result;
    pthread_mutex_lock(&channels_lock);
    result = channel_of(deviceHandle, &c);
    if (result != 5) {
        if (c->fd >= 0) close(c->fd);
        memset(c, 0, sizeof *c);
        result = 0;
    }
    pthread_mutex_unlock(&channels_lock);
    return result;
}

int Send(int deviceHandle, const unsigned char *dataBuffer, int bufferSize)
{
    struct channel *c;
    int fd, sent = 0, result;
    pthread_mutex_lock(&channels_lock);
    result = channel_of(deviceHandle, &c);
    fd = result == 0 ? c->fd : -1;
    pthread_mutex_unlock(&channels_lock);
    if (result != 0) return result;
    if (!dataBuffer || bufferSize < 0) return 5;
    while (sent < bufferSize) {
        ssize_t n = send(fd, dataBuffer + sent, (size_t)(bufferSize - sent), MSG_NOSIGNAL);
        if (n <= 0) return 2;
        sent += (int)n;
    }
    return 0;
}

/* Gives one reply of the device a call, as a USB read gives one transfer: what the device has sent, up
 * to and including the first form feed (the end of a PJL reply), at most bufferSize bytes; the rest is
 * kept for the next call. Waits up to RECEIVE_WAIT_MS for the first byte; nothing pending gives 0 bytes
 * and no error, like a USB read that times out. */
int Receive(int deviceHandle, unsigned char *dataBuffer, int bufferSize, int *responsedSize)
{
    struct channel *c;
    struct pollfd p;
    int fd, result;
    ssize_t n;
    unsigned char *ff;
    pthread_mutex_lock(&channels_lock);
    result = channel_of(deviceHandle, &c);
    fd = result == 0 ? c->fd : -1;
    pthread_mutex_unlock(&channels_lock);
    if (responsedSize) *responsedSize = 0;
    if (result != 0) return result;
    if (!dataBuffer || bufferSize <= 0 || !responsedSize) return 5;
    if (c->len == 0) {
        p.fd = fd;
        p.events = POLLIN;
        p.revents = 0;
        if (poll(&p, 1, RECEIVE_WAIT_MS) <= 0) return 0;
        n = recv(fd, c->buf, sizeof c->buf, MSG_DONTWAIT);
        if (n <= 0) return 2;
        c->len = (int)n;
    }
    ff = memchr(c->buf, '\f', (size_t)c->len);
    n = ff ? ff - c->buf + 1 : c->len;
    if (n > bufferSize) n = bufferSize;
    memcpy(dataBuffer, c->buf, (size_t)n);
    memmove(c->buf, c->buf + n, (size_t)(c->len - n));
    c->len -= (int)n;
    *responsedSize = (int)n;
    return 0;
}
