/* Stand-in for the kernel32 W private-profile functions on UTF-16 INI files, which Mono lacks on
 * Linux: Windows reads and writes a file that starts with the UTF-16LE byte-order mark in UTF-16.
 * Such a file is handed to the INI stand-in (libini.so beside this library) as a UTF-8 copy, and
 * written back in UTF-16 after a change; any other file goes to libini.so as it is. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned (*section_w)(const uint16_t *, uint16_t *, unsigned, const uint16_t *);
typedef int (*write_w)(const uint16_t *, const uint16_t *, const uint16_t *, const uint16_t *);

static void *ini(void)
{
    static void *handle;
    Dl_info info;
    char path[4096], *slash;
    if (handle) return handle;
    if (!dladdr((void *)ini, &info)) return NULL;
    snprintf(path, sizeof path, "%s", info.dli_fname);
    slash = strrchr(path, '/');
    snprintf(slash ? slash + 1 : path, sizeof path - (slash ? (size_t)(slash + 1 - path) : 0), "libini.so");
    handle = dlopen(path, RTLD_NOW | RTLD_LOCAL);
    return handle;
}

/* File path (UTF-16, backslashes allowed) as a UTF-8 Linux path; ASCII paths are enough here. */
static char *local_path(const uint16_t *w)
{
    size_t n = 0, i;
    char *p;
    while (w[n]) n++;
    p = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) p[i] = w[i] == '\\' ? '/' : (char)(w[i] < 0x80 ? w[i] : '?');
    p[n] = 0;
    return p;
}

static uint16_t *with_suffix(const uint16_t *w)
{
    size_t n = 0;
    uint16_t *out;
    while (w[n]) n++;
    out = malloc((n + 4) * sizeof(uint16_t));
    memcpy(out, w, n * sizeof(uint16_t));
    out[n] = '.'; out[n + 1] = 'u'; out[n + 2] = '8'; out[n + 3] = 0;
    return out;
}


/* Reads a file; sets *len. */
static unsigned char *read_all(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    unsigned char *data;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    *len = (size_t)ftell(f);
    fseek(f, 0, SEEK_SET);
    data = malloc(*len + 1);
    *len = fread(data, 1, *len, f);
    fclose(f);
    return data;
}

static int is_utf16(const char *path)
{
    unsigned char bom[2];
    FILE *f = fopen(path, "rb");
    int r = 0;
    if (!f) return 0;
    r = fread(bom, 1, 2, f) == 2 && bom[0] == 0xFF && bom[1] == 0xFE;
    fclose(f);
    return r;
}

/* UTF-16LE file (after its mark) to a UTF-8 file. */
static int to_utf8_file(const char *from, const char *to)
{
    size_t len, i;
    unsigned char *d = read_all(from, &len);
    FILE *f;
    if (!d || !(f = fopen(to, "wb"))) { free(d); return 0; }
    for (i = 2; i + 1 < len; i += 2) {
        uint32_t c = d[i] | (d[i + 1] << 8);
        if (c >= 0xD800 && c < 0xDC00 && i + 3 < len) {
            uint32_t c2 = d[i + 2] | (d[i + 3] << 8);
            c = 0x10000 + ((c - 0xD800) << 10) + (c2 - 0xDC00);
            i += 2;
        }
        if (c < 0x80) fputc((int)c, f);
        else if (c < 0x800) { fputc(0xC0 | (c >> 6), f); fputc(0x80 | (c & 0x3F), f); }
        else if (c < 0x10000) { fputc(0xE0 | (c >> 12), f); fputc(0x80 | ((c >> 6) & 0x3F), f); fputc(0x80 | (c & 0x3F), f); }
        else { fputc(0xF0 | (c >> 18), f); fputc(0x80 | ((c >> 12) & 0x3F), f); fputc(0x80 | ((c >> 6) & 0x3F), f); fputc(0x80 | (c & 0x3F), f); }
    }
    fclose(f);
    free(d);
    return 1;
}

/* UTF-8 file to a UTF-16LE file with its mark. */
static int to_utf16_file(const char *from, const char *to)
{
    size_t len, i = 0;
    unsigned char *s = read_all(from, &len);
    FILE *f;
    if (!s || !(f = fopen(to, "wb"))) { free(s); return 0; }
    fputc(0xFF, f); fputc(0xFE, f);
    if (len >= 3 && s[0] == 0xEF && s[1] == 0xBB && s[2] == 0xBF) i = 3;
    while (i < len) {
        uint32_t u;
        unsigned char c = s[i];
        if (c < 0x80) { u = c; i += 1; }
        else if ((c & 0xE0) == 0xC0 && i + 1 < len) { u = ((c & 0x1F) << 6) | (s[i + 1] & 0x3F); i += 2; }
        else if ((c & 0xF0) == 0xE0 && i + 2 < len) { u = ((c & 0x0F) << 12) | ((s[i + 1] & 0x3F) << 6) | (s[i + 2] & 0x3F); i += 3; }
        else if (i + 3 < len) { u = ((c & 0x07) << 18) | ((s[i + 1] & 0x3F) << 12) | ((s[i + 2] & 0x3F) << 6) | (s[i + 3] & 0x3F); i += 4; }
        else break;
        if (u >= 0x10000) {
            u -= 0x10000;
            uint16_t hi = 0xD800 + (u >> 10), lo = 0xDC00 + (u & 0x3FF);
            fputc(hi & 0xFF, f); fputc(hi >> 8, f); fputc(lo & 0xFF, f); fputc(lo >> 8, f);
        } else { fputc(u & 0xFF, f); fputc(u >> 8, f); }
    }
    fclose(f);
    free(s);
    return 1;
}

unsigned Utf16GetPrivateProfileSectionW(const uint16_t *s, uint16_t *b, unsigned n, const uint16_t *f)
{
    section_w get = (section_w)dlsym(ini(), "GetPrivateProfileSectionW");
    char *path = local_path(f);
    unsigned r;
    if (is_utf16(path)) {
        uint16_t *copy = with_suffix(f);
        char *copy8 = local_path(copy);
        to_utf8_file(path, copy8);
        r = get(s, b, n, copy);
        remove(copy8);
        free(copy); free(copy8);
    } else {
        r = get(s, b, n, f);
    }
    free(path);
    return r;
}

int Utf16WritePrivateProfileStringW(const uint16_t *s, const uint16_t *k, const uint16_t *v, const uint16_t *f)
{
    write_w put = (write_w)dlsym(ini(), "WritePrivateProfileStringW");
    char *path = local_path(f);
    int r;
    if (is_utf16(path)) {
        uint16_t *copy = with_suffix(f);
        char *copy8 = local_path(copy);
        to_utf8_file(path, copy8);
        r = put(s, k, v, copy);
        if (r) to_utf16_file(copy8, path);
        remove(copy8);
        free(copy); free(copy8);
    } else {
        r = put(s, k, v, f);
    }
    free(path);
    return r;
}
