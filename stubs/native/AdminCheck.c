/* Stand-in for AdminCheck.dll (not in the repo): IsAdministrator answers from the real user, root
 * being the administrator.  It also holds the kernel32 WOW64 file-system redirection calls that
 * the launcher model makes: Linux has no such redirection, so turning it off or back on succeeds
 * and changes nothing. */
#include <unistd.h>

int IsAdministrator(void)
{
    return geteuid() == 0;
}

int Wow64DisableWow64FsRedirection(void **oldValue)
{
    if (oldValue) *oldValue = 0;
    return 1;
}

int Wow64RevertWow64FsRedirection(void *oldValue)
{
    (void)oldValue;
    return 1;
}
