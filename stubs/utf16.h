/* The UTF-16 strings that cross from the runtime, as UTF-8 text; shared by the stand-ins. */
#include <stdint.h>
#include <stdlib.h>

typedef uint16_t wchar;

static char *utf8(const wchar *w)
{
    size_t n = 0, cap = 16;
    char *s = malloc(cap);
    for (; w && *w; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (w[1] - 0xDC00);
            w++;
        }
        if (n + 5 >= cap) s = realloc(s, cap *= 2);
        if (c < 0x80) s[n++] = (char)c;
        else if (c < 0x800) { s[n++] = 0xC0 | (c >> 6); s[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { s[n++] = 0xE0 | (c >> 12); s[n++] = 0x80 | ((c >> 6) & 0x3F); s[n++] = 0x80 | (c & 0x3F); }
        else { s[n++] = 0xF0 | (c >> 18); s[n++] = 0x80 | ((c >> 12) & 0x3F); s[n++] = 0x80 | ((c >> 6) & 0x3F); s[n++] = 0x80 | (c & 0x3F); }
    }
    s[n] = 0;
    return s;
}
