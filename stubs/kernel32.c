/*
 * STAND-IN for the two Windows INI calls that IniFile imports from kernel32:
 * GetPrivateProfileString and WritePrivateProfileString, with the Windows behaviour IniFile
 * relies on (section and key names ignore case; a missing key gives the default; writing creates
 * the file, section and key; a null value deletes the key; a null key deletes the section).
 * Strings cross as UTF-16; the file is kept as UTF-8 text at exactly the path given.
 * Built with gcc into libkernel32.so.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "utf16.h"

/* Copies UTF-8 text into a UTF-16 buffer of size units, cut off and terminated as Windows does;
   returns the units copied. */
static int copyOut(const char *s, wchar *out, int size)
{
    int n = 0;
    const unsigned char *p = (const unsigned char *)s;
    if (!out || size <= 0) return 0;
    while (*p && n < size - 1) {
        uint32_t c = *p++;
        if (c >= 0xC0) {
            int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : 1;
            c &= 0x3F >> extra;
            while (extra-- && (*p & 0xC0) == 0x80) c = (c << 6) | (*p++ & 0x3F);
        }
        if (c >= 0x10000) {
            if (n + 2 > size - 1) break;
            c -= 0x10000;
            out[n++] = 0xD800 + (c >> 10);
            out[n++] = 0xDC00 + (c & 0x3FF);
        } else out[n++] = (wchar)c;
    }
    out[n] = 0;
    return n;
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t') s++;
    char *e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n')) *--e = 0;
    return s;
}

typedef struct { char **lines; int count; } text;

static text load(const char *file)
{
    text t = { NULL, 0 };
    char buffer[32768];
    FILE *f = fopen(file, "r");
    while (f && fgets(buffer, sizeof buffer, f)) {
        buffer[strcspn(buffer, "\r\n")] = 0;
        t.lines = realloc(t.lines, (t.count + 1) * sizeof(char *));
        t.lines[t.count++] = strdup(buffer);
    }
    if (f) fclose(f);
    return t;
}

static int save(const char *file, text *t)
{
    FILE *f = fopen(file, "w");
    if (!f) return 0;
    for (int i = 0; i < t->count; i++) fprintf(f, "%s\n", t->lines[i]);
    fclose(f);
    return 1;
}

static void release(text *t)
{
    for (int i = 0; i < t->count; i++) free(t->lines[i]);
    free(t->lines);
}

/* Returns -1 for a line that is no section header, 1 for the named section, 0 for another. */
static int isSection(const char *line, const char *name)
{
    char copy[32768];
    snprintf(copy, sizeof copy, "%s", line);
    char *s = trim(copy);
    size_t len = strlen(s);
    if (len < 2 || s[0] != '[' || s[len - 1] != ']') return -1;
    s[len - 1] = 0;
    return name && strcasecmp(trim(s + 1), name) == 0;
}

/* Returns the value of a key line when its name matches, else NULL. */
static char *keyValue(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (!eq || line[0] == ';') return NULL;
    *eq = 0;
    int match = strcasecmp(trim(line), key) == 0;
    *eq = '=';
    return match ? trim(eq + 1) : NULL;
}

int GetPrivateProfileString(const wchar *section, const wchar *key, const wchar *def, wchar *out, int size, const wchar *file)
{
    char *s = utf8(section), *k = utf8(key), *d = utf8(def), *f = utf8(file), *found = NULL;
    text t = load(f);
    int inSection = 0;
    for (int i = 0; i < t.count && !found; i++) {
        int header = isSection(t.lines[i], s);
        if (header >= 0) { inSection = header; continue; }
        if (inSection) found = keyValue(t.lines[i], k);
    }
    int n = copyOut(found ? found : trim(d), out, size);
    release(&t);
    free(s); free(k); free(d); free(f);
    return n;
}

int64_t WritePrivateProfileString(const wchar *section, const wchar *key, const wchar *value, const wchar *file)
{
    if (!section || !file) return 0;
    char *s = utf8(section), *k = key ? utf8(key) : NULL, *v = value ? utf8(value) : NULL, *f = utf8(file);
    text t = load(f);
    int start = -1, end = t.count, keyLine = -1;
    for (int i = 0; i < t.count; i++) {
        int header = isSection(t.lines[i], s);
        if (header < 0) {
            if (start >= 0 && end == t.count && k && keyLine < 0) {
                char copy[32768];
                snprintf(copy, sizeof copy, "%s", t.lines[i]);
                if (keyValue(copy, k)) keyLine = i;
            }
            continue;
        }
        if (start >= 0 && end == t.count) end = i;
        if (header == 1 && start < 0) start = i;
    }
    int changed = 1;
    if (!k) {
        /* a null key deletes the whole section */
        if (start >= 0) {
            for (int i = start; i < end; i++) free(t.lines[i]);
            memmove(t.lines + start, t.lines + end, (t.count - end) * sizeof(char *));
            t.count -= end - start;
        } else changed = 0;
    } else if (!v) {
        /* a null value deletes the key */
        if (keyLine >= 0) {
            free(t.lines[keyLine]);
            memmove(t.lines + keyLine, t.lines + keyLine + 1, (t.count - keyLine - 1) * sizeof(char *));
            t.count--;
        } else changed = 0;
    } else {
        char *line = malloc(strlen(k) + strlen(v) + 2);
        sprintf(line, "%s=%s", k, v);
        if (keyLine >= 0) {
            free(t.lines[keyLine]);
            t.lines[keyLine] = line;
        } else {
            int at = end;
            if (start < 0) {
                char *header = malloc(strlen(s) + 3);
                sprintf(header, "[%s]", s);
                t.lines = realloc(t.lines, (t.count + 1) * sizeof(char *));
                t.lines[t.count++] = header;
                at = t.count;
            }
            while (start >= 0 && at > start + 1 && trim(t.lines[at - 1])[0] == 0) at--;
            t.lines = realloc(t.lines, (t.count + 1) * sizeof(char *));
            memmove(t.lines + at + 1, t.lines + at, (t.count - at) * sizeof(char *));
            t.lines[at] = line;
            t.count++;
        }
    }
    int ok = changed ? save(f, &t) : 1;
    release(&t);
    free(s); free(k); free(v); free(f);
    return ok;
}
