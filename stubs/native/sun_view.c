/* Stand-in for sun_view.dll, the native program preview and "build" library (Windows only, not
 * available). Entry points as the client declares them (Bll and Common/propertydomain.cs);
 * strings arrive as UTF-16 (CharSet.Unicode) or char* (CharSet.Ansi). Createpreviewform gives the
 * preview window's handle; see preview.h. */
#define PREVIEW_HANDLE 0x30001
#include "preview.h"

int ShowPreviewForm(const void *advid, int pw, int ph, int pc, int pp, int pcard) { forget(); return 1; }

int AutotextFit(const void *fontname, int h, int color, int nbold, int nitalic, int nunderline,
                int style1, int speed1, int stay1, int style2, int speed2, int stay2) { return 1; }

int Createpreviewform(int languageid, int state, void *apphandle, const char *path) { return PREVIEW_HANDLE; }

int Createbuild(void *apphandle) { return 1; }

int Freebuild(void) { return 1; }
