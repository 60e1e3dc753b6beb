/* Stand-in for sun_edshow.dll, the native dynamic-program preview library (Windows only, not
 * available). Entry points as Bll/AuditConfig.cs, CMDLog.cs, EditConfig.cs, ProgramConfig.cs and
 * ProgramLog.cs declare them; strings arrive as UTF-16. Createshowform gives the preview window's
 * handle; see preview.h. */
#define PREVIEW_HANDLE 0x40001
#include "preview.h"

int Createshow(void *apphandle) { return 1; }

int Createshowform(int languageid, void *apphandle, const void *path) { forget(); return PREVIEW_HANDLE; }

int ShowDymaticForm(const void *advid, const void *tempid, int pw, int ph, int pc, int pp, int pcard) { return 1; }

int DymaticAutotextFit(const void *fontname, int h, int color, int nbold, int nitalic, int nunderline,
                       int style1, int speed1, int stay1, int style2, int speed2, int stay2) { return 1; }
