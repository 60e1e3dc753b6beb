/* Stand-in for sun_sedit.dll (the program editor); see editor.h. */
#define EDITOR_HANDLE 0x20001
#include "editor.h"
