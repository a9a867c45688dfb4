/* Stand-in for the Win32 (kernel32) private-profile functions, which Mono lacks on Linux.
 * It really reads and writes INI files: sections and keys match without regard to case, a missing
 * file or key gives the default, and the return lengths are those that Windows documents
 * (a cut value gives size - 1, a cut list gives size - 2).  Strings are UTF-8 (the plain and A
 * names, which Mono uses for CharSet.Auto and Ansi) or UTF-16 (the W names); files are UTF-8, or
 * UTF-16LE when they start with the mark FF FE (as Windows keeps them), and are saved as they came.
 * Assemblies map their kernel32 imports to this library with <dllentry> in their .config file. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>

typedef struct { char **lines; int count, utf16; } ini_t;

static char *to_utf8(const uint16_t *w);
static unsigned to_utf16(const char *s, unsigned len, uint16_t *w, unsigned size);

static char *trim(char *s)
{
    char *e;
    while (*s && isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

static char *dup_path(const char *path)
{
    /* The suite's paths use backslashes. */
    char *p = strdup(path), *c;
    for (c = p; *c; c++) if (*c == '\\') *c = '/';
    return p;
}

static void ini_load(const char *path, ini_t *ini)
{
    char *p = dup_path(path), buf[65536], *text = NULL;
    FILE *f = fopen(p, "rb");
    ini->lines = NULL; ini->count = 0; ini->utf16 = 0;
    free(p);
    if (!f) return;
    if (fgetc(f) == 0xFF && fgetc(f) == 0xFE) {    /* UTF-16LE: its lines are read as UTF-8 */
        long n, i;
        uint16_t *w;
        fseek(f, 0, SEEK_END);
        n = ftell(f) / 2;
        w = calloc(n + 1, sizeof *w);
        fseek(f, 0, SEEK_SET);
        n = (long)fread(w, 2, n, f);
        for (i = 0; i < n; i++) w[i] = ((unsigned char *)&w[i])[0] | ((unsigned char *)&w[i])[1] << 8;
        text = to_utf8(w);                           /* the mark becomes the UTF-8 one, dropped below */
        free(w);
        fclose(f);
        f = fmemopen(text, strlen(text), "rb");
        ini->utf16 = 1;
    } else rewind(f);
    while (fgets(buf, sizeof buf, f)) {
        size_t n = strlen(buf);
        while (n && (buf[n - 1] == '\n' || buf[n - 1] == '\r')) buf[--n] = 0;
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = strdup(ini->count == 0 && !strncmp(buf, "\xEF\xBB\xBF", 3) ? buf + 3 : buf);
    }
    fclose(f);
    free(text);
}

static int ini_save(const char *path, ini_t *ini)
{
    char *p = dup_path(path);
    FILE *f = fopen(p, "wb");
    int i;
    unsigned n, j;
    uint16_t *w;
    free(p);
    if (!f) return 0;
    if (ini->utf16) fputs("\xFF\xFE", f);
    for (i = 0; i < ini->count; i++) {
        if (!ini->utf16) { fprintf(f, "%s\r\n", ini->lines[i]); continue; }
        n = (unsigned)strlen(ini->lines[i]);
        w = malloc((n + 2) * sizeof *w);             /* never more units than UTF-8 bytes */
        n = to_utf16(ini->lines[i], n, w, n);
        w[n++] = '\r'; w[n++] = '\n';
        for (j = 0; j < n; j++) { fputc(w[j] & 0xFF, f); fputc(w[j] >> 8, f); }
        free(w);
    }
    fclose(f);
    return 1;
}

static void ini_free(ini_t *ini)
{
    int i;
    for (i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

/* Section name of a header line, copied into out; 0 when the line is no header. */
static int header(const char *line, char *out, size_t size)
{
    char tmp[65536], *t, *end;
    snprintf(tmp, sizeof tmp, "%s", line);
    t = trim(tmp);
    if (*t != '[' || !(end = strchr(t, ']'))) return 0;
    *end = 0;
    snprintf(out, size, "%s", trim(t + 1));
    return 1;
}

/* Splits an entry line into trimmed key and value (quotes around the value dropped). */
static int entry(const char *line, char *key, char *value, size_t size)
{
    char tmp[65536], *eq, *k, *v;
    size_t n;
    snprintf(tmp, sizeof tmp, "%s", line);
    k = trim(tmp);
    if (!*k || *k == ';' || !(eq = strchr(k, '='))) return 0;
    *eq = 0;
    v = trim(eq + 1);
    n = strlen(v);
    if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) { v[n - 1] = 0; v++; }
    snprintf(key, size, "%s", trim(k));
    snprintf(value, size, "%s", v);
    return 1;
}

/* Index of the header line of a section, or -1. */
static int find_section(ini_t *ini, const char *section)
{
    char name[65536];
    int i;
    for (i = 0; i < ini->count; i++)
        if (header(ini->lines[i], name, sizeof name) && !strcasecmp(name, section)) return i;
    return -1;
}

/* Copies a list of NUL-separated items with a final double NUL; a cut list gives size - 2. */
typedef struct { char *buf; unsigned size, len; int cut; } list_t;

static void list_add(list_t *l, const char *item)
{
    size_t n = strlen(item);
    if (l->cut || l->size < 2) { l->cut = 1; return; }
    if (l->len + n + 2 > l->size) {
        size_t room = l->size - l->len - 2;
        memcpy(l->buf + l->len, item, room);
        l->len += room;
        l->buf[l->len] = 0;
        l->buf[l->len + 1] = 0;
        l->cut = 1;
        return;
    }
    memcpy(l->buf + l->len, item, n + 1);
    l->len += n + 1;
    l->buf[l->len] = 0;
}

static unsigned list_end(list_t *l)
{
    if (l->size == 0) return 0;
    if (l->size == 1) { l->buf[0] = 0; return 0; }
    if (l->len == 0) { l->buf[0] = 0; l->buf[1] = 0; }
    return l->cut ? l->size - 2 : l->len;
}

static unsigned copy_value(const char *value, char *buf, unsigned size)
{
    size_t n = strlen(value);
    if (size == 0) return 0;
    if (n >= size) { memcpy(buf, value, size - 1); buf[size - 1] = 0; return size - 1; }
    memcpy(buf, value, n + 1);
    return (unsigned)n;
}

unsigned GetPrivateProfileSectionNames(char *buf, unsigned size, const char *file)
{
    ini_t ini; list_t l = { buf, size, 0, 0 };
    char name[65536];
    int i;
    ini_load(file, &ini);
    for (i = 0; i < ini.count; i++)
        if (header(ini.lines[i], name, sizeof name)) list_add(&l, name);
    ini_free(&ini);
    return list_end(&l);
}

unsigned GetPrivateProfileSection(const char *section, char *buf, unsigned size, const char *file)
{
    ini_t ini; list_t l = { buf, size, 0, 0 };
    char tmp[65536], *t;
    int i = -1;
    ini_load(file, &ini);
    if (section) i = find_section(&ini, section);
    if (i >= 0)
        for (i++; i < ini.count && !header(ini.lines[i], tmp, sizeof tmp); i++) {
            snprintf(tmp, sizeof tmp, "%s", ini.lines[i]);
            t = trim(tmp);
            if (*t && *t != ';') list_add(&l, t);
        }
    ini_free(&ini);
    return list_end(&l);
}

unsigned GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *buf, unsigned size, const char *file)
{
    ini_t ini;
    char k[65536], v[65536], d[65536];
    int i;
    unsigned result;
    if (!section) return GetPrivateProfileSectionNames(buf, size, file);
    ini_load(file, &ini);
    i = find_section(&ini, section);
    if (!key) {
        list_t l = { buf, size, 0, 0 };
        if (i >= 0)
            for (i++; i < ini.count && !header(ini.lines[i], k, sizeof k); i++)
                if (entry(ini.lines[i], k, v, sizeof k)) list_add(&l, k);
        ini_free(&ini);
        return list_end(&l);
    }
    if (i >= 0)
        for (i++; i < ini.count && !header(ini.lines[i], k, sizeof k); i++)
            if (entry(ini.lines[i], k, v, sizeof k) && !strcasecmp(k, key)) {
                result = copy_value(v, buf, size);
                ini_free(&ini);
                return result;
            }
    ini_free(&ini);
    /* The default loses its trailing blanks, as on Windows. */
    snprintf(d, sizeof d, "%s", def ? def : "");
    for (i = (int)strlen(d); i > 0 && isspace((unsigned char)d[i - 1]); i--) d[i - 1] = 0;
    return copy_value(d, buf, size);
}

unsigned GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    char v[64];
    if (!GetPrivateProfileString(section, key, "", v, sizeof v, file)) return (unsigned)def;
    if (!isdigit((unsigned char)v[0]) && v[0] != '-') return 0;
    return (unsigned)strtol(v, NULL, 0);
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    ini_t ini;
    char k[65536], v[65536], line[65536];
    int i, at, end, ok;
    if (!section) return 0;
    ini_load(file, &ini);
    at = find_section(&ini, section);
    end = at;
    if (at >= 0)
        for (end = at + 1; end < ini.count && !header(ini.lines[end], k, sizeof k); end++) ;
    if (!key) {                                   /* a NULL key deletes the whole section */
        if (at >= 0) {
            for (i = at; i < end; i++) free(ini.lines[i]);
            memmove(ini.lines + at, ini.lines + end, sizeof(char *) * (ini.count - end));
            ini.count -= end - at;
        }
    } else {
        int found = -1;
        if (at >= 0)
            for (i = at + 1; i < end; i++)
                if (entry(ini.lines[i], k, v, sizeof k) && !strcasecmp(k, key)) { found = i; break; }
        if (!value) {                             /* a NULL value deletes the key */
            if (found >= 0) {
                free(ini.lines[found]);
                memmove(ini.lines + found, ini.lines + found + 1, sizeof(char *) * (ini.count - found - 1));
                ini.count--;
            }
        } else {
            snprintf(line, sizeof line, "%s=%s", key, value);
            if (found >= 0) {
                free(ini.lines[found]);
                ini.lines[found] = strdup(line);
            } else {
                if (at < 0) {
                    snprintf(k, sizeof k, "[%s]", section);
                    ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + 1));
                    ini.lines[ini.count++] = strdup(k);
                    end = ini.count;
                }
                /* After the last non-blank line of the section. */
                while (end > 0 && end - 1 > at && at >= 0 && !*trim(strcpy(v, ini.lines[end - 1]))) end--;
                ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + 1));
                memmove(ini.lines + end + 1, ini.lines + end, sizeof(char *) * (ini.count - end));
                ini.lines[end] = strdup(line);
                ini.count++;
            }
        }
    }
    ok = ini_save(file, &ini);
    ini_free(&ini);
    return ok;
}

unsigned GetPrivateProfileStringA(const char *s, const char *k, const char *d, char *b, unsigned n, const char *f)
{ return GetPrivateProfileString(s, k, d, b, n, f); }
unsigned GetPrivateProfileIntA(const char *s, const char *k, int d, const char *f)
{ return GetPrivateProfileInt(s, k, d, f); }
unsigned GetPrivateProfileSectionA(const char *s, char *b, unsigned n, const char *f)
{ return GetPrivateProfileSection(s, b, n, f); }
unsigned GetPrivateProfileSectionNamesA(char *b, unsigned n, const char *f)
{ return GetPrivateProfileSectionNames(b, n, f); }
int WritePrivateProfileStringA(const char *s, const char *k, const char *v, const char *f)
{ return WritePrivateProfileString(s, k, v, f); }

/* UTF-16 <-> UTF-8 for the W names. */
static char *to_utf8(const uint16_t *w)
{
    size_t n = 0, cap;
    char *out;
    if (!w) return NULL;
    while (w[n]) n++;
    cap = n * 4 + 1;
    out = malloc(cap);
    n = 0;
    for (; *w; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) { c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00); w++; }
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = 0xC0 | (c >> 6); out[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[n++] = 0xE0 | (c >> 12); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xF0 | (c >> 18); out[n++] = 0x80 | ((c >> 12) & 0x3F); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
    return out;
}

/* Converts len bytes of UTF-8 (NULs kept) into at most size UTF-16 units; returns units written. */
static unsigned to_utf16(const char *s, unsigned len, uint16_t *w, unsigned size)
{
    unsigned i = 0, n = 0;
    while (i < len && n < size) {
        unsigned char c = (unsigned char)s[i];
        uint32_t u;
        if (c < 0x80) { u = c; i += 1; }
        else if ((c & 0xE0) == 0xC0) { u = ((c & 0x1F) << 6) | (s[i + 1] & 0x3F); i += 2; }
        else if ((c & 0xF0) == 0xE0) { u = ((c & 0x0F) << 12) | ((s[i + 1] & 0x3F) << 6) | (s[i + 2] & 0x3F); i += 3; }
        else { u = ((c & 0x07) << 18) | ((s[i + 1] & 0x3F) << 12) | ((s[i + 2] & 0x3F) << 6) | (s[i + 3] & 0x3F); i += 4; }
        if (u >= 0x10000) {
            if (n + 1 >= size) break;
            u -= 0x10000;
            w[n++] = 0xD800 + (u >> 10);
            w[n++] = 0xDC00 + (u & 0x3FF);
        } else w[n++] = (uint16_t)u;
    }
    return n;
}

/* Runs a UTF-8 list or value call into a scratch buffer and hands the result back as UTF-16. */
static unsigned back_to_utf16(const char *buf, unsigned got, int list, uint16_t *out, unsigned size)
{
    unsigned n;
    if (size == 0) return 0;
    n = to_utf16(buf, got + 1, out, size);
    if (n == size && (list ? size < 2 || out[size - 1] || out[size - 2] : out[size - 1] != 0)) {
        out[size - 1] = 0;
        if (list && size >= 2) { out[size - 2] = 0; return size - 2; }
        return size - 1;
    }
    return n - 1;
}

unsigned GetPrivateProfileStringW(const uint16_t *s, const uint16_t *k, const uint16_t *d,
                                  uint16_t *b, unsigned n, const uint16_t *f)
{
    char *s8 = to_utf8(s), *k8 = to_utf8(k), *d8 = to_utf8(d), *f8 = to_utf8(f);
    unsigned cap = n * 4 + 4, got, r;
    char *tmp = malloc(cap);
    got = GetPrivateProfileString(s8, k8, d8, tmp, cap, f8);
    r = back_to_utf16(tmp, got, !s8 || !k8, b, n);
    free(s8); free(k8); free(d8); free(f8); free(tmp);
    return r;
}

unsigned GetPrivateProfileSectionW(const uint16_t *s, uint16_t *b, unsigned n, const uint16_t *f)
{
    char *s8 = to_utf8(s), *f8 = to_utf8(f);
    unsigned cap = n * 4 + 4, got, r;
    char *tmp = malloc(cap);
    got = GetPrivateProfileSection(s8, tmp, cap, f8);
    r = back_to_utf16(tmp, got, 1, b, n);
    free(s8); free(f8); free(tmp);
    return r;
}

int WritePrivateProfileStringW(const uint16_t *s, const uint16_t *k, const uint16_t *v, const uint16_t *f)
{
    char *s8 = to_utf8(s), *k8 = to_utf8(k), *v8 = to_utf8(v), *f8 = to_utf8(f);
    int r = WritePrivateProfileString(s8, k8, v8, f8);
    free(s8); free(k8); free(v8); free(f8);
    return r;
}
