/* Stand-in for sun_sedit.dll (the program editor); see editor.h. */
#include "editor.h"
