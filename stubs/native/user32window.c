/* Stand-in for the user32 window calls of 037 SharePointLib (GetWindowLong, SetWindowLong,
 * SetWindowPos, SetForegroundWindow), which Mono lacks on Linux. There are no Win32 windows here,
 * so every handle is invalid, and each call fails the way user32 does for an invalid handle:
 * 0 (or FALSE), changing nothing. Mapped with <dllentry> in SharePointLib.dll.config. */
#include <stdint.h>

int GetWindowLong(void *hwnd, int index) { (void)hwnd; (void)index; return 0; }

int SetWindowLong(void *hwnd, int index, int newStyle) { (void)hwnd; (void)index; (void)newStyle; return 0; }

int SetWindowPos(void *hwnd, void *after, int x, int y, int cx, int cy, unsigned int flags)
{
    (void)hwnd; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags;
    return 0;
}

int SetForegroundWindow(void *hwnd) { (void)hwnd; return 0; }
