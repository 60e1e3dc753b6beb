/* Stand-in for sun_view.dll, the native program preview and "build" library (Windows only, not
 * available). Entry points as the client declares them (Bll and Common/propertydomain.cs);
 * strings arrive as UTF-16 (CharSet.Unicode) or char* (CharSet.Ansi). No window is created:
 * Createpreviewform gives the pseudo-handle 1, so the callers preview (their WM_COPYDATA goes to
 * Mono's no-op user32). */

int ShowPreviewForm(const void *advid, int pw, int ph, int pc, int pp, int pcard) { return 1; }

int AutotextFit(const void *fontname, int h, int color, int nbold, int nitalic, int nunderline,
                int style1, int speed1, int stay1, int style2, int speed2, int stay2) { return 1; }

int Createpreviewform(int languageid, int state, void *apphandle, const char *path) { return 1; }

int Createbuild(void *apphandle) { return 1; }

int Freebuild(void) { return 1; }
