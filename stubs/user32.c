/*
 * STAND-IN for the Windows call GetKeyState of user32.dll, which TabLED imports to read the lock
 * keys. It answers for Caps Lock (0x14), Num Lock (0x90) and Scroll Lock (0x91) from the X
 * server's keyboard indicators (libX11, loaded when first needed): the low bit is set while the
 * key is toggled on. Any other key, or no display, reads as 0. Built with gcc into libuser32.so.
 */
#include <dlfcn.h>
#include <stdint.h>

typedef void *(*open_display_t)(const char *);
typedef int (*indicator_state_t)(void *, unsigned int, unsigned int *);

int16_t GetKeyState(int key)
{
    static void *display;
    static indicator_state_t indicatorState;
    int bit = key == 0x14 ? 0 : key == 0x90 ? 1 : key == 0x91 ? 2 : -1;
    if (bit < 0) return 0;
    if (!display) {
        void *x11 = dlopen("libX11.so.6", RTLD_LAZY);
        open_display_t openDisplay = x11 ? (open_display_t)dlsym(x11, "XOpenDisplay") : 0;
        indicatorState = x11 ? (indicator_state_t)dlsym(x11, "XkbGetIndicatorState") : 0;
        display = openDisplay && indicatorState ? openDisplay(0) : 0;
        if (!display) return 0;
    }
    unsigned int state = 0;
    /* 0x100 is XkbUseCoreKbd; the core keyboard's indicators are Caps, Num and Scroll in turn */
    if (indicatorState(display, 0x100, &state) != 0) return 0;
    return (int16_t)((state >> bit) & 1);
}
