/* Shared body of the sun_medit.dll / sun_sedit.dll stand-ins (the native program editor, Windows
 * only, not available). Both libraries export the same entry points (Bll/ProgramConfig.cs,
 * ItemSubmitConfig.cs use sun_medit; Bll/EditConfig.cs uses sun_sedit). Strings are UTF-16
 * (CharSet.Unicode); a returned string must be malloc'd, the runtime frees it.
 * No window and no rendering: the editor keeps one program, the one it was given last (new,
 * opened and then sent its data package by WM_COPYDATA 100 through the User32 stand-in, or
 * modified). SaveProgramfile answers as the real one does: WM_COPYDATA carrying the program's
 * data package to the window given to Createprogramform, sent from inside the process through
 * Mono's embedding API (XplatUI.SendMessage, in the caller's application domain), so that
 * window's WndProc receives it.
 * The data package is UTF-8 text, one "key=value" line each: name, start, end (yyyy-MM-dd
 * HH:mm:ss) and edits (how many times it was modified and saved).
 * Before the include, EDITOR_HANDLE gives the editor window handle that Createprogramform returns. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stddef.h>
#include <stdint.h>
#include <time.h>
#include <dlfcn.h>

typedef struct { intptr_t dwData; int cbData; void *lpData; } COPYDATASTRUCT;

static intptr_t app;              /* window that receives the saved package */
static int open_program;          /* a program is in the editor */
static int modified;              /* ModifyProgramfile since it was opened */
static char name[512], start[32], end[32];
static int edits;

/* UTF-16 (BMP) <-> UTF-8 */
static void to_utf8(const unsigned short *w, char *out, size_t size)
{
    size_t n = 0;
    for (; w && *w && n + 4 < size; w++) {
        unsigned c = *w;
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | c >> 6); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xE0 | c >> 12); out[n++] = (char)(0x80 | (c >> 6 & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = 0;
}

static unsigned short *wstr(const char *s)
{
    unsigned short *w = malloc((strlen(s) + 1) * sizeof *w), *p = w;
    const unsigned char *u = (const unsigned char *)s;
    while (*u) {
        if (*u < 0x80) *p++ = *u++;
        else if (*u < 0xE0) { *p++ = (unsigned short)((u[0] & 0x1F) << 6 | (u[1] & 0x3F)); u += 2; }
        else { *p++ = (unsigned short)((u[0] & 0x0F) << 12 | (u[1] & 0x3F) << 6 | (u[2] & 0x3F)); u += 3; }
    }
    *p = 0;
    return w;
}

static void fresh(const unsigned short *advname)
{
    time_t t = time(NULL);
    to_utf8(advname, name, sizeof name);
    strftime(start, sizeof start, "%Y-%m-%d %H:%M:%S", localtime(&t));
    t += 30 * 24 * 3600;
    strftime(end, sizeof end, "%Y-%m-%d %H:%M:%S", localtime(&t));
    edits = 0;
    modified = 0;
    open_program = 1;
}

/* value of "key=" in the package text, copied to out */
static void field(const char *text, const char *key, char *out, size_t size)
{
    const char *p = strstr(text, key), *e;
    if (!p) return;
    p += strlen(key);
    e = strchr(p, '\n');
    snprintf(out, size, "%.*s", (int)(e ? e - p : (ptrdiff_t)strlen(p)), p);
}

/* WM_COPYDATA for the editor window (through the User32 stand-in): dwData 100 loads a package. */
int CopyData(int hwnd, int dwData, int cbData, const void *data)
{
    char *text, number[16] = "0";
    if (hwnd != EDITOR_HANDLE || dwData != 100) return 0;
    text = malloc(cbData + 1);
    memcpy(text, data, cbData);
    text[cbData] = 0;
    field(text, "name=", name, sizeof name);
    field(text, "start=", start, sizeof start);
    field(text, "end=", end, sizeof end);
    field(text, "edits=", number, sizeof number);
    edits = atoi(number);
    free(text);
    return 1;
}

/* Sends WM_COPYDATA to window hwnd inside this process: XplatUI.SendMessage(hwnd, msg, wparam, lparam). */
static void send_to_window(intptr_t hwnd, COPYDATASTRUCT *cds)
{
    void *self = dlopen(NULL, RTLD_LAZY);
    void *(*domain_get)(void) = (void *(*)(void))dlsym(self, "mono_domain_get");
    void *(*root_domain)(void) = (void *(*)(void))dlsym(self, "mono_get_root_domain");
    void *(*thread_attach)(void *) = (void *(*)(void *))dlsym(self, "mono_thread_attach");
    void *(*image_loaded)(const char *) = (void *(*)(const char *))dlsym(self, "mono_image_loaded");
    void *(*class_from_name)(void *, const char *, const char *) = (void *(*)(void *, const char *, const char *))dlsym(self, "mono_class_from_name");
    void *(*method_from_name)(void *, const char *, int) = (void *(*)(void *, const char *, int))dlsym(self, "mono_class_get_method_from_name");
    void *(*runtime_invoke)(void *, void *, void **, void **) = (void *(*)(void *, void *, void **, void **))dlsym(self, "mono_runtime_invoke");
    void *image, *klass, *method, *exc = NULL;
    int msg = 0x4A;
    intptr_t wparam = 0, lparam = (intptr_t)cds;
    void *args[4] = { &hwnd, &msg, &wparam, &lparam };

    if (!domain_get || !root_domain || !thread_attach || !image_loaded || !class_from_name || !method_from_name || !runtime_invoke) return;
    if (!domain_get()) thread_attach(root_domain());
    if (!(image = image_loaded("System.Windows.Forms"))) return;
    if (!(klass = class_from_name(image, "System.Windows.Forms", "XplatUI"))) return;
    if (!(method = method_from_name(klass, "SendMessage", 4))) return;
    runtime_invoke(method, NULL, args, &exc);
}

int Createprogramform(int languageid, void *parenthandle, void *apphandle, const void *path)
{
    app = (intptr_t)apphandle;
    open_program = 0;
    return EDITOR_HANDLE;
}

int freeallprogramform(void) { app = 0; open_program = 0; return 1; }

int NewProgramfile(int advstyle, const unsigned short *advid, const unsigned short *advname, int pw, int ph, int pc, int pp, int pcard)
{
    fresh(advname);
    return 1;
}

/* The package itself follows by WM_COPYDATA 100. */
int OpenProgramfile(int advstyle, const unsigned short *advid, int pw, int ph, int pc, int pp, int pcard)
{
    fresh(NULL);
    return 1;
}

int ModifyProgramfile(void) { modified = open_program; return open_program; }

int Nullprogramfile(void) { open_program = modified = 0; return 1; }

int SaveProgramfile(const unsigned short *advid)
{
    COPYDATASTRUCT cds;
    char *package;
    if (!open_program || !app) return 0;
    if (modified) edits++;
    modified = 0;
    package = malloc(strlen(name) + 128);
    cds.dwData = 0;
    cds.cbData = sprintf(package, "name=%s\nstart=%s\nend=%s\nedits=%d\n", name, start, end, edits);
    cds.lpData = package;
    send_to_window(app, &cds);
    free(package);
    return 1;
}

int GetTextFilter(const void *filterlist) { return 1; }
int SetAutotextFit(const void *fontname, int h, int color, int nbold, int nitalic, int nunderline,
                   int style1, int speed1, int stay1, int style2, int speed2, int stay2) { return 1; }
unsigned short *Programfilename(void) { return wstr(name); }
unsigned short *ProStartTime(void) { return wstr(start); }
unsigned short *ProEndTime(void) { return wstr(end); }
