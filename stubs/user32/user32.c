/* Stand-in for user32's ValidateRect on Linux, reached from Mono through a <dllmap> of
   "user32.dll" onto the libuser32.so built from this file. */
#include <stddef.h>

/* Under Mono's X11 driver the toolkit keeps each window's pending repaint region itself, out of
   reach of native code, so no region is changed here. A window handle gets success (nonzero).
   A null handle gets failure: the real call would repaint every window then, which this does not. */
int ValidateRect(void *hwnd, const void *rect)
{
    (void)rect;
    return hwnd != NULL;
}
