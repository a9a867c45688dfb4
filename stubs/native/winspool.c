/* Stand-in for the Windows spooler calls (winspool.drv) that 030 FirmwareUpdateCheckLib uses:
 * OpenPrinterW, GetPrinterW (level 2), GetPrinterDriverW (level 6), ClosePrinter. Mono on Linux
 * has no spooler. The installed printers come from a printer list file: the path in the
 * environment variable WINSPOOL_PRINTERS, else "printers.txt" in the current directory. One
 * printer a line, fields separated by '|':
 *     PrinterName|PortName|DriverName|DriverPath|Provider
 * ('#' starts a comment line). Strings are UTF-8 in the file, UTF-16 in the returned structures,
 * which are laid out like PRINTER_INFO_2W and DRIVER_INFO_6W. Errors set errno to the Win32 code
 * (Mono's GetLastWin32Error reads errno). */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_LEVEL 124
#define ERROR_INVALID_PRINTER_NAME 1801

typedef uint16_t wchar;
typedef struct { char name[256], port[256], driver[256], path[512], provider[256]; } printer_t;

typedef struct {
    wchar *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    wchar *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2W;

typedef struct {
    uint32_t cVersion;
    wchar *pName, *pEnvironment, *pDriverPath, *pDataFile, *pConfigFile, *pHelpFile, *pDependentFiles,
          *pMonitorName, *pDefaultDataType, *pszzPreviousNames;
    uint32_t ftDriverDate[2];
    uint64_t dwlDriverVersion;
    wchar *pszMfgName, *pszOEMUrl, *pszHardwareID, *pszProvider;
} DRIVER_INFO_6W;

static char *to_utf8(const wchar *w)
{
    size_t n = 0, i = 0;
    char *s;
    while (w[n]) n++;
    s = malloc(n * 3 + 1);
    for (n = 0; w[n]; n++) {
        uint32_t c = w[n];
        if (c >= 0xD800 && c < 0xDC00 && w[n + 1]) { c = 0x10000 + ((c - 0xD800) << 10) + (w[n + 1] - 0xDC00); n++; }
        if (c < 0x80) s[i++] = c;
        else if (c < 0x800) { s[i++] = 0xC0 | (c >> 6); s[i++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { s[i++] = 0xE0 | (c >> 12); s[i++] = 0x80 | ((c >> 6) & 0x3F); s[i++] = 0x80 | (c & 0x3F); }
        else { s[i++] = 0xF0 | (c >> 18); s[i++] = 0x80 | ((c >> 12) & 0x3F); s[i++] = 0x80 | ((c >> 6) & 0x3F); s[i++] = 0x80 | (c & 0x3F); }
    }
    s[i] = 0;
    return s;
}

/* UTF-16 units (with terminator) that s needs. */
static size_t wlen(const char *s)
{
    size_t n = 1;
    const unsigned char *p = (const unsigned char *)s;
    while (*p) {
        if (*p < 0x80) p++;
        else if (*p < 0xE0) p += 2;
        else if (*p < 0xF0) p += 3;
        else { p += 4; n++; }
        n++;
    }
    return n;
}

static wchar *put(const char *s, char **cursor)
{
    wchar *w = (wchar *)*cursor, *o = w;
    const unsigned char *p = (const unsigned char *)s;
    while (*p) {
        uint32_t c;
        if (*p < 0x80) c = *p++;
        else if (*p < 0xE0) { c = ((p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (*p < 0xF0) { c = ((p[0] & 0x0F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else { c = ((p[0] & 0x07) << 18) | ((p[1] & 0x3F) << 12) | ((p[2] & 0x3F) << 6) | (p[3] & 0x3F); p += 4; }
        if (c >= 0x10000) { c -= 0x10000; *o++ = 0xD800 + (c >> 10); *o++ = 0xDC00 + (c & 0x3FF); }
        else *o++ = c;
    }
    *o++ = 0;
    *cursor = (char *)o;
    return w;
}

static int field(char **line, char *out, size_t size)
{
    char *bar = strchr(*line, '|');
    size_t n = bar ? (size_t)(bar - *line) : strcspn(*line, "\r\n");
    if (n >= size) n = size - 1;
    memcpy(out, *line, n);
    out[n] = 0;
    *line += n + (bar ? 1 : 0);
    return bar != NULL;
}

static int find_printer(const char *name, printer_t *out)
{
    const char *path = getenv("WINSPOOL_PRINTERS");
    char buf[2048];
    FILE *f = fopen(path && *path ? path : "printers.txt", "r");
    if (!f) return 0;
    while (fgets(buf, sizeof buf, f)) {
        char *p = buf;
        printer_t pr;
        if (buf[0] == '#' || buf[0] == '\n' || buf[0] == '\r') continue;
        memset(&pr, 0, sizeof pr);
        (void)(field(&p, pr.name, sizeof pr.name) && field(&p, pr.port, sizeof pr.port) && field(&p, pr.driver, sizeof pr.driver)
            && field(&p, pr.path, sizeof pr.path) && field(&p, pr.provider, sizeof pr.provider));
        if (strcmp(pr.name, name) == 0) { *out = pr; fclose(f); return 1; }
    }
    fclose(f);
    return 0;
}

int OpenPrinterW(const wchar *pPrinterName, void **phPrinter, void *pDefault)
{
    printer_t pr, *h;
    char *name;
    (void)pDefault;
    *phPrinter = NULL;
    if (!pPrinterName) { errno = ERROR_INVALID_PRINTER_NAME; return 0; }
    name = to_utf8(pPrinterName);
    if (!find_printer(name, &pr)) { free(name); errno = ERROR_INVALID_PRINTER_NAME; return 0; }
    free(name);
    h = malloc(sizeof pr);
    *h = pr;
    *phPrinter = h;
    return 1;
}

int ClosePrinter(void *hPrinter)
{
    if (!hPrinter) { errno = ERROR_INVALID_HANDLE; return 0; }
    free(hPrinter);
    return 1;
}

int GetPrinterW(void *hPrinter, uint32_t level, void *pPrinter, uint32_t cbBuf, uint32_t *pcbNeeded)
{
    printer_t *pr = hPrinter;
    PRINTER_INFO_2W *info = pPrinter;
    char *cursor;
    uint32_t need;
    if (!pr) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (level != 2) { errno = ERROR_INVALID_LEVEL; return 0; }
    need = sizeof(PRINTER_INFO_2W) + 2 * (wlen(pr->name) + wlen(pr->port) + wlen(pr->driver) + wlen("") + wlen("winprint") + wlen("RAW"));
    *pcbNeeded = need;
    if (!pPrinter || cbBuf < need) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    memset(info, 0, sizeof *info);
    cursor = (char *)(info + 1);
    info->pPrinterName = put(pr->name, &cursor);
    info->pPortName = put(pr->port, &cursor);
    info->pDriverName = put(pr->driver, &cursor);
    info->pShareName = info->pComment = info->pLocation = info->pSepFile = info->pParameters = put("", &cursor);
    info->pPrintProcessor = put("winprint", &cursor);
    info->pDatatype = put("RAW", &cursor);
    info->Priority = info->DefaultPriority = 1;
    return 1;
}

int GetPrinterDriverW(void *hPrinter, const wchar *pEnvironment, uint32_t level, void *pDriverInfo, uint32_t cbBuf, uint32_t *pcbNeeded)
{
    printer_t *pr = hPrinter;
    DRIVER_INFO_6W *info = pDriverInfo;
    char *cursor;
    const char *env = "Windows x64";
    uint32_t need;
    (void)pEnvironment;
    if (!pr) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (level != 6) { errno = ERROR_INVALID_LEVEL; return 0; }
    need = sizeof(DRIVER_INFO_6W) + 2 * (wlen(pr->driver) + wlen(env) + wlen(pr->path) + wlen("") + wlen(pr->provider));
    *pcbNeeded = need;
    if (!pDriverInfo || cbBuf < need) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    memset(info, 0, sizeof *info);
    cursor = (char *)(info + 1);
    info->cVersion = 3;
    info->pName = put(pr->driver, &cursor);
    info->pEnvironment = put(env, &cursor);
    info->pDriverPath = put(pr->path, &cursor);
    info->pDataFile = info->pConfigFile = info->pHelpFile = info->pDependentFiles = info->pMonitorName =
        info->pDefaultDataType = info->pszzPreviousNames = info->pszMfgName = info->pszOEMUrl = info->pszHardwareID = put("", &cursor);
    info->pszProvider = put(pr->provider, &cursor);
    return 1;
}
