/* Shared body of the sun_medit.dll / sun_sedit.dll stand-ins (the native program editor, Windows
 * only, not available). Both libraries export the same entry points (Bll/ProgramConfig.cs,
 * ItemSubmitConfig.cs use sun_medit; Bll/EditConfig.cs uses sun_sedit). Strings are UTF-16
 * (CharSet.Unicode); a returned string must be malloc'd, the runtime frees it. No editor window
 * is created: Createprogramform returns 0, which the callers read as "no editor window". */
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* malloc'd UTF-16 copy of an ASCII string */
static unsigned short *wstr(const char *s)
{
    size_t n = strlen(s), i;
    unsigned short *w = malloc((n + 1) * sizeof *w);
    for (i = 0; i <= n; i++) w[i] = (unsigned char)s[i];
    return w;
}

static unsigned short *now(void)
{
    char buf[32];
    time_t t = time(NULL);
    strftime(buf, sizeof buf, "%Y-%m-%d %H:%M:%S", localtime(&t));
    return wstr(buf);
}

int Createprogramform(int languageid, void *parenthandle, void *apphandle, const void *path) { return 0; }
int freeallprogramform(void) { return 1; }
int NewProgramfile(int advstyle, const void *advid, const void *advname, int pw, int ph, int pc, int pp, int pcard) { return 1; }
int OpenProgramfile(int advstyle, const void *advid, int pw, int ph, int pc, int pp, int pcard) { return 1; }
int ModifyProgramfile(void) { return 1; }
int SaveProgramfile(const void *advid) { return 1; }
int Nullprogramfile(void) { return 1; }
int GetTextFilter(const void *filterlist) { return 1; }
int SetAutotextFit(const void *fontname, int h, int color, int nbold, int nitalic, int nunderline,
                   int style1, int speed1, int stay1, int style2, int speed2, int stay2) { return 1; }
unsigned short *Programfilename(void) { return wstr(""); }
unsigned short *ProStartTime(void) { return now(); }
unsigned short *ProEndTime(void) { return now(); }
