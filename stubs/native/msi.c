/* Stand-in for msi.dll (Windows Installer), which Linux lacks: the engine is not rebuilt. A
 * "package" here is a text file of Name=Value lines standing for the MSI Property table.
 * MsiInstallProduct succeeds when the package file exists (1619 when it does not) and installs
 * nothing; the stand-in keeps no product database, so no product reads as installed and there
 * are no related products to remove. Strings are UTF-16 (CharSet.Unicode). */
#include <stdio.h>
#include <stdint.h>
#include <string.h>
#include <stdlib.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_INVALID_HANDLE 6
#define ERROR_UNKNOWN_PRODUCT 1605
#define ERROR_UNKNOWN_PROPERTY 1608
#define ERROR_INSTALL_PACKAGE_OPEN_FAILED 1619
#define INSTALLSTATE_UNKNOWN (-1)

static char open_package[4096];

static void to_utf8(const uint16_t *w, char *out, size_t size)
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

/* Backslashes of Windows paths become slashes. */
static void to_path(const uint16_t *w, char *out, size_t size)
{
    to_utf8(w, out, size);
    for (char *p = out; *p; p++) if (*p == '\\') *p = '/';
}

int MsiOpenPackageEx(const uint16_t *path, int options, intptr_t *handle)
{
    (void)options;
    to_path(path, open_package, sizeof open_package);
    if (access(open_package, R_OK) != 0) { open_package[0] = 0; *handle = 0; return ERROR_INSTALL_PACKAGE_OPEN_FAILED; }
    *handle = 1;
    return ERROR_SUCCESS;
}

int MsiGetProductProperty(intptr_t handle, const uint16_t *property, uint16_t *value, int *length)
{
    char name[256], line[1024];
    if (handle != 1 || !open_package[0]) return ERROR_INVALID_HANDLE;
    to_utf8(property, name, sizeof name);
    FILE *f = fopen(open_package, "r");
    if (!f) return ERROR_INVALID_HANDLE;
    size_t nlen = strlen(name);
    int ret = ERROR_UNKNOWN_PROPERTY;
    while (fgets(line, sizeof line, f)) {
        if (strncmp(line, name, nlen) != 0 || line[nlen] != '=') continue;
        char *v = line + nlen + 1;
        v[strcspn(v, "\r\n")] = 0;
        int len = (int)strlen(v);
        if (len >= *length) { *length = len; ret = ERROR_MORE_DATA; break; }
        for (int i = 0; i <= len; i++) value[i] = (unsigned char)v[i];
        *length = len;
        ret = ERROR_SUCCESS;
        break;
    }
    fclose(f);
    return ret;
}

int MsiCloseHandle(intptr_t handle)
{
    if (handle == 1) open_package[0] = 0;
    return ERROR_SUCCESS;
}

int MsiQueryProductState(const uint16_t *product) { (void)product; return INSTALLSTATE_UNKNOWN; }

int MsiGetProductInfo(const uint16_t *product, const uint16_t *property, uint16_t *value, int *length)
{
    (void)product; (void)property; (void)value; (void)length;
    return ERROR_UNKNOWN_PRODUCT;
}

int MsiEnumRelatedProducts(const uint16_t *upgradeCode, int reserved, int index, uint16_t *product)
{
    (void)upgradeCode; (void)reserved; (void)index; (void)product;
    return ERROR_NO_MORE_ITEMS;
}

static int ui_level = 1;
int MsiSetInternalUI(int level, void *window) { (void)window; int old = ui_level; ui_level = level; return old; }

int MsiEnableLog(int mode, const uint16_t *logFile, int attributes) { (void)mode; (void)logFile; (void)attributes; return ERROR_SUCCESS; }

int MsiInstallProduct(const uint16_t *packagePath, const uint16_t *commandLine)
{
    char path[4096];
    (void)commandLine;
    to_path(packagePath, path, sizeof path);
    return access(path, R_OK) == 0 ? ERROR_SUCCESS : ERROR_INSTALL_PACKAGE_OPEN_FAILED;
}

int MsiConfigureProductEx(const uint16_t *product, int level, int state, const uint16_t *commandLine)
{
    (void)product; (void)level; (void)state; (void)commandLine;
    return ERROR_UNKNOWN_PRODUCT;
}
