/*
 * Stand-in for the Windows gdi32.dll function GetDeviceCaps, which
 * FrmSettingLabel (006_UI/src/UI/Settings/FrmSettingLabel.Designer.cs, Calcsale)
 * P/Invokes on a screen device context.  Built by Pos.csproj into the output
 * as libgdi32.so; Pos.dll.config maps "gdi32.dll" to it (Mono's own config
 * maps it to libgdiplus, which has no GetDeviceCaps).
 *
 * Answers for the X display the program runs on (DISPLAY; libX11.so.6 loaded
 * when first needed): HORZSIZE/VERTSIZE (mm), HORZRES/VERTRES (pixels),
 * BITSPIXEL, PLANES, LOGPIXELSX/LOGPIXELSY (the Xft.dpi resource, else 96 as
 * Mono's System.Drawing takes it).  Other indexes, or no display, give 0.
 * The device context is not looked at: the caller's is the screen's.
 */
#include <dlfcn.h>
#include <stdlib.h>

#define HORZSIZE 4
#define VERTSIZE 6
#define HORZRES 8
#define VERTRES 10
#define BITSPIXEL 12
#define PLANES 14
#define LOGPIXELSX 88
#define LOGPIXELSY 90

static void *display;
static int (*screen_of)(void *);
static int (*width)(void *, int), (*height)(void *, int), (*width_mm)(void *, int), (*height_mm)(void *, int), (*depth)(void *, int);
static char *(*get_default)(void *, const char *, const char *);

static int open_display(void)
{
    static int tried;
    if (!tried) {
        tried = 1;
        void *lib = dlopen("libX11.so.6", RTLD_NOW);
        void *(*open)(const char *) = lib != NULL ? (void *(*)(const char *))dlsym(lib, "XOpenDisplay") : NULL;
        if (open == NULL)
            return 0;
        screen_of = (int (*)(void *))dlsym(lib, "XDefaultScreen");
        width = (int (*)(void *, int))dlsym(lib, "XDisplayWidth");
        height = (int (*)(void *, int))dlsym(lib, "XDisplayHeight");
        width_mm = (int (*)(void *, int))dlsym(lib, "XDisplayWidthMM");
        height_mm = (int (*)(void *, int))dlsym(lib, "XDisplayHeightMM");
        depth = (int (*)(void *, int))dlsym(lib, "XDefaultDepth");
        get_default = (char *(*)(void *, const char *, const char *))dlsym(lib, "XGetDefault");
        if (screen_of && width && height && width_mm && height_mm && depth && get_default)
            display = open(NULL);
    }
    return display != NULL;
}

int GetDeviceCaps(void *hdc, int index)
{
    if (!open_display())
        return 0;
    int screen = screen_of(display);
    switch (index) {
    case HORZSIZE: return width_mm(display, screen);
    case VERTSIZE: return height_mm(display, screen);
    case HORZRES: return width(display, screen);
    case VERTRES: return height(display, screen);
    case BITSPIXEL: return depth(display, screen);
    case PLANES: return 1;
    case LOGPIXELSX:
    case LOGPIXELSY: {
        char *dpi = get_default(display, "Xft", "dpi");
        int value = dpi != NULL ? atoi(dpi) : 0;
        return value > 0 ? value : 96;
    }
    default: return 0;
    }
}
