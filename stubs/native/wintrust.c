/* Stand-in for the Windows trust provider call WinVerifyTrust (wintrust.dll), used by 030
 * VerifyCheck before the downloaded firmware update tool is run. Linux has no Authenticode trust
 * provider: this stand-in does NOT check signatures. It only opens the file named in the
 * WINTRUST_FILE_INFO and answers 0 (trusted) for a Windows PE image (MZ header with a PE
 * signature), TRUST_E_SUBJECT_FORM_UNKNOWN for any other file, CRYPT_E_FILE_ERROR for a file
 * that cannot be read. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define TRUST_E_SUBJECT_FORM_UNKNOWN ((int32_t)0x800B0003)
#define CRYPT_E_FILE_ERROR ((int32_t)0x80092003)
#define TRUST_E_NOSIGNATURE ((int32_t)0x800B0100)

typedef uint16_t wchar;
typedef struct { uint32_t cbStruct; const wchar *pcwszFilePath; void *hFile; void *pgKnownSubject; } WINTRUST_FILE_INFO;
typedef struct {
    uint32_t cbStruct; void *pPolicyCallbackData; void *pSIPClientData; uint32_t dwUIChoice;
    uint32_t fdwRevocationChecks; uint32_t dwUnionChoice; WINTRUST_FILE_INFO *pFile;
} WINTRUST_DATA_HEAD;

int32_t WinVerifyTrust(void *hwnd, const void *action, WINTRUST_DATA_HEAD *data)
{
    char path[4096];
    unsigned char head[64], sig[4];
    size_t n = 0;
    uint32_t lfanew;
    FILE *f;
    (void)hwnd; (void)action;
    if (!data || data->dwUnionChoice != 1 || !data->pFile || !data->pFile->pcwszFilePath) return TRUST_E_NOSIGNATURE;
    for (const wchar *w = data->pFile->pcwszFilePath; *w && n + 4 < sizeof path; w++) {
        uint32_t c = *w == '\\' ? '/' : *w;
        if (c < 0x80) path[n++] = c;
        else if (c < 0x800) { path[n++] = 0xC0 | (c >> 6); path[n++] = 0x80 | (c & 0x3F); }
        else { path[n++] = 0xE0 | (c >> 12); path[n++] = 0x80 | ((c >> 6) & 0x3F); path[n++] = 0x80 | (c & 0x3F); }
    }
    path[n] = 0;
    f = fopen(path, "rb");
    if (!f) return CRYPT_E_FILE_ERROR;
    if (fread(head, 1, sizeof head, f) != sizeof head || head[0] != 'M' || head[1] != 'Z') { fclose(f); return TRUST_E_SUBJECT_FORM_UNKNOWN; }
    lfanew = head[60] | (head[61] << 8) | (head[62] << 16) | ((uint32_t)head[63] << 24);
    if (fseek(f, lfanew, SEEK_SET) != 0 || fread(sig, 1, 4, f) != 4 || memcmp(sig, "PE\0\0", 4) != 0) { fclose(f); return TRUST_E_SUBJECT_FORM_UNKNOWN; }
    fclose(f);
    return 0;
}
