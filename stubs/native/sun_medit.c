/* Stand-in for sun_medit.dll (the program editor); see editor.h. */
#include "editor.h"
