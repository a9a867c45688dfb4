/* Stand-in for the vendor's native ScannerInfo.dll (not in the repo), called by 019
 * ScannerInfoWrapper: GetScannerInfo only. The scanner connection settings come from a scanner
 * list file: the path in the environment variable SCANNERINFO_LIST, else "scanners.txt" in the
 * current directory. One scanner setting a line, fields separated by '|':
 *     SectionName|DriverName|VID|PID|IPAddressOrNodeName|ConnectionType
 * (VID/PID decimal or 0x hex; ConnectionType 0 = USB, else network; '#' starts a comment line;
 * section names match without regard to case).
 * Strings are UTF-8 in the file and UTF-16 (at most 255 characters) in the caller's buffers. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t wchar;

static void to_utf16(const char *s, wchar *out, size_t size)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t n = 0;
    while (*p && n + 1 < size) {
        uint32_t c;
        if (*p < 0x80) c = *p++;
        else if (*p < 0xE0) { c = ((p[0] & 0x1F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (*p < 0xF0) { c = ((p[0] & 0x0F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else { p += 4; c = '?'; }
        out[n++] = c;
    }
    out[n] = 0;
}

static wchar lower(wchar c) { return c >= 'A' && c <= 'Z' ? c + 32 : c; }

/* Section names match without regard to (ASCII) case, like INI sections and registry keys. */
static int equals(const char *s, const wchar *w)
{
    wchar buf[256];
    size_t i;
    to_utf16(s, buf, 256);
    for (i = 0; buf[i] && lower(buf[i]) == lower(w[i]); i++) ;
    return lower(buf[i]) == lower(w[i]);
}

static char *next(char **line)
{
    char *start = *line, *bar = strchr(start, '|');
    if (bar) { *bar = 0; *line = bar + 1; }
    else { start[strcspn(start, "\r\n")] = 0; *line = start + strlen(start); }
    return start;
}

int GetScannerInfo(const wchar *sectionName, wchar *driverName, int *vid, int *pid, wchar *ipOrNodeName, int *connectionType)
{
    const char *path = getenv("SCANNERINFO_LIST");
    char buf[2048];
    FILE *f;
    if (!sectionName) return 0;
    f = fopen(path && *path ? path : "scanners.txt", "r");
    if (!f) return 0;
    while (fgets(buf, sizeof buf, f)) {
        char *p = buf, *section, *driver, *v, *d, *ip, *type;
        if (buf[0] == '#' || buf[0] == '\n' || buf[0] == '\r') continue;
        section = next(&p); driver = next(&p); v = next(&p); d = next(&p); ip = next(&p); type = next(&p);
        if (!equals(section, sectionName)) continue;
        to_utf16(driver, driverName, 256);
        *vid = (int)strtol(v, NULL, 0);
        *pid = (int)strtol(d, NULL, 0);
        to_utf16(ip, ipOrNodeName, 256);
        *connectionType = atoi(type);
        fclose(f);
        return 1;
    }
    fclose(f);
    return 0;
}
