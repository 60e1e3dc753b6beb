/* Shared body of the sun_view.dll / sun_edshow.dll preview stand-ins: no window and no rendering.
 * The preview window (handle PREVIEW_HANDLE, defined before the include) takes the data package
 * of the program to show by WM_COPYDATA 101 through the User32 stand-in and keeps it;
 * Previewpackage (not in the real libraries) copies it out for checks and returns its length. */
#include <stdlib.h>
#include <string.h>

static unsigned char *package;
static int length;

static void forget(void) { free(package); package = NULL; length = 0; }

int CopyData(int hwnd, int dwData, int cbData, const void *data)
{
    if (hwnd != PREVIEW_HANDLE || dwData != 101) return 0;
    forget();
    package = malloc(cbData + 1);
    memcpy(package, data, cbData);
    length = cbData;
    return 1;
}

int Previewpackage(void *buffer, int size)
{
    memcpy(buffer, package, length < size ? length : size);
    return length;
}
