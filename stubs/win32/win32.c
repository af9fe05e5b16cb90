/*
 * A stand-in for the Win32 calls that the windows make (gdi32.dll AddFontMemResourceEx and
 * RemoveFontMemResourceEx, user32.dll ReleaseCapture and SendMessage), for running under Mono on
 * Linux, where no window manager takes a window drag from the program and GDI+ alone draws the
 * private font.
 *
 * Loaded with LD_PRELOAD it also mends a gap of Mono's host: libgdiplus makes the Pango font map
 * of a private font collection before any font is added to the collection, and Pango then never
 * sees the added font. Wrapping pango_fc_font_map_set_config and FcConfigAppFontAddFile, it tells
 * the collection's font map that its fontconfig configuration changed after each added font.
 */
#define _GNU_SOURCE
#include <dlfcn.h>

void *AddFontMemResourceEx(void *pbFont, unsigned int cbFont, void *pdv, unsigned int *pcFonts)
{
    *pcFonts = 1;
    return (void *)1;
}

int RemoveFontMemResourceEx(void *h)
{
    return h != 0;
}

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    return 0;
}

#define MAX_MAPS 64
static struct { void *config; void *map; } maps[MAX_MAPS];
static int map_count;

void pango_fc_font_map_set_config(void *map, void *config)
{
    void (*set_config)(void *, void *) = dlsym(RTLD_NEXT, "pango_fc_font_map_set_config");
    set_config(map, config);
    if (map_count < MAX_MAPS) {
        maps[map_count].config = config;
        maps[map_count++].map = map;
    }
}

int FcConfigAppFontAddFile(void *config, const unsigned char *file)
{
    int (*add_file)(void *, const unsigned char *) = dlsym(RTLD_NEXT, "FcConfigAppFontAddFile");
    void (*config_changed)(void *) = dlsym(RTLD_DEFAULT, "pango_fc_font_map_config_changed");
    int added = add_file(config, file);
    for (int i = 0; i < map_count; i++)
        if (maps[i].config == config)
            config_changed(maps[i].map);
    return added;
}
