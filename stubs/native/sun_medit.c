/* Stand-in for sun_medit.dll (the program editor); see editor.h. */
#define EDITOR_HANDLE 0x10001
#include "editor.h"
