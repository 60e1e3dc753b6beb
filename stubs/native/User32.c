/* Stand-in for User32.dll SendMessage, the only User32 call of the client (the program editor and
 * preview windows get their data packages by WM_COPYDATA). Mono's own fallback for User32 does
 * nothing; here WM_COPYDATA goes to the editor and preview stand-ins beside this library, whichever
 * owns the window handle (their CopyData), loaded already by the process. Anything else: 0. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef struct { intptr_t dwData; int cbData; void *lpData; } COPYDATASTRUCT;

int SendMessage(int hwnd, int msg, void *wparam, void *lparam)
{
    static const char *owners[] = { "libsun_sedit.so", "libsun_medit.so", "libsun_view.so", "libsun_edshow.so" };
    const COPYDATASTRUCT *cds = lparam;
    char path[4096];
    Dl_info self;
    int i, done = 0;

    if (msg != 0x4A || cds == NULL || !dladdr((void *)SendMessage, &self)) return 0;
    for (i = 0; i < 4 && !done; i++) {
        const char *slash = strrchr(self.dli_fname, '/');
        void *lib;
        int (*copydata)(int, int, int, const void *);
        snprintf(path, sizeof path, "%.*s%s", slash ? (int)(slash - self.dli_fname + 1) : 0, self.dli_fname, owners[i]);
        if (!(lib = dlopen(path, RTLD_LAZY | RTLD_NOLOAD))) continue;
        copydata = (int (*)(int, int, int, const void *))dlsym(lib, "CopyData");
        done = copydata && copydata(hwnd, (int)cds->dwData, cds->cbData, cds->lpData);
        dlclose(lib);
    }
    return done;
}
