/* Stand-in for shell32's SHGetSpecialFolderPath (Mono has no shell32 on Linux), for the folders the
 * suite asks for: CSIDL_COMMON_DOCUMENTS (46), the public Documents folder, is $PUBLIC/Documents
 * as on Windows, /home/Public/Documents when PUBLIC is not set. The path is returned in UTF-8. */
#include <stdio.h>
#include <stdlib.h>

int SHGetSpecialFolderPath(void *hwnd, char *path, int csidl, int create)
{
    const char *pub = getenv("PUBLIC");
    (void)hwnd;
    (void)create;
    if (csidl != 46) return 0;
    snprintf(path, 260, "%s/Documents", pub && *pub ? pub : "/home/Public");
    return 1;
}
