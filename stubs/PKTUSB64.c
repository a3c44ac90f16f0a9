/*
 * STAND-IN for the device maker's native USB library PKTUSB64.dll (not available here).
 * It simulates the connected devices from the folder named by the environment variable
 * PKTUSB_SIM:
 *   devices.txt   one device a line: path;vendorID;productID;usagePage;versionString
 *                 (numbers as 0x...., the version string with \n and \xHH escapes);
 *                 adding or removing a line is plugging or unplugging the device
 *   <id>.in       each line appended is one input report, as hex bytes
 *   <id>.out      every packet written to the device, one line of hex bytes each
 *   <id>.replies  optional lines "REQUESTHEX => REPLYHEX": a written packet that starts with
 *                 the request bytes queues the reply as input, in reports of 64 bytes
 * where <id> is the device path with every character outside A-Za-z0-9 turned into '_'.
 * Strings cross as UTF-16. Built with gcc into a shared object named PKTUSB64.dll.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include "utf16.h"

typedef void (*callback_t)(const wchar *device);

#define REPORT_SIZE 64
#define MAX_DEVICES 64
#define MAX_CALLBACKS 64

typedef struct report { struct report *next; int length; unsigned char data[]; } report;

typedef struct {
    char path[512];
    uint16_t vendor, product, usage;
    char version[1024];
    int connected, opened, notified;
    long inOffset;
    report *queue;
    int pendingData;
} device;

typedef struct { char path[512]; callback_t cb; } registration;

typedef struct {
    wchar *DevicePath;
    uint16_t VendorID, ProductID, UsagePage;
    wchar *VersionString;
    uint16_t DeviceStatus;
} PKTHID_ATTRIBUTES;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static device devices[MAX_DEVICES];
static int deviceCount;
static registration deviceCallbacks[MAX_CALLBACKS], dataCallbacks[MAX_CALLBACKS];
static char simFolder[512];
static pthread_t poller;
static int running;
static FILE *logFile;
static unsigned logLevel;

/* ---- strings ---- */

/* The version strings may hold raw bytes (\xHH); each byte of s becomes one UTF-16 unit unless
   it starts a valid UTF-8 sequence. */
static wchar *utf16(const char *s)
{
    size_t len = strlen(s), n = 0;
    wchar *w = malloc((len + 1) * 2 * sizeof(wchar));
    const unsigned char *p = (const unsigned char *)s;
    while (*p) {
        uint32_t c = *p;
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0, ok = extra > 0;
        for (int i = 1; ok && i <= extra; i++) ok = (p[i] & 0xC0) == 0x80;
        if (ok) {
            c &= 0x3F >> extra;
            for (int i = 1; i <= extra; i++) c = (c << 6) | (p[i] & 0x3F);
            p += extra + 1;
        } else p++;
        if (c >= 0x10000) { c -= 0x10000; w[n++] = 0xD800 + (c >> 10); w[n++] = 0xDC00 + (c & 0x3FF); }
        else w[n++] = (wchar)c;
    }
    w[n] = 0;
    return w;
}

static void fileName(char *out, size_t size, const char *path, const char *ext)
{
    char id[512];
    size_t i;
    for (i = 0; path[i] && i < sizeof id - 1; i++) {
        char c = path[i];
        id[i] = ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9')) ? c : '_';
    }
    id[i] = 0;
    snprintf(out, size, "%s/%s%s", simFolder, id, ext);
}

static int parseHex(const char *text, unsigned char *out, int max)
{
    int n = 0;
    while (*text && n < max) {
        while (*text == ' ' || *text == '\t' || *text == ',') text++;
        if (!text[0] || !text[1]) break;
        unsigned v;
        if (sscanf(text, "%2x", &v) != 1) break;
        out[n++] = (unsigned char)v;
        text += 2;
    }
    return n;
}

static void unescape(char *s)
{
    char *o = s;
    for (; *s; s++) {
        if (s[0] == '\\' && s[1] == 'n') { *o++ = '\n'; s++; }
        else if (s[0] == '\\' && s[1] == 'x' && s[2] && s[3]) {
            unsigned v;
            char hex[3] = { s[2], s[3], 0 };
            sscanf(hex, "%x", &v);
            *o++ = (char)v;
            s += 3;
        } else *o++ = *s;
    }
    *o = 0;
}

/* ---- devices ---- */

static device *find(const char *path)
{
    for (int i = 0; i < deviceCount; i++)
        if (strcmp(devices[i].path, path) == 0) return &devices[i];
    return NULL;
}

static long fileSize(const char *name)
{
    struct stat st;
    return stat(name, &st) == 0 ? (long)st.st_size : 0;
}

static void queueReport(device *d, const unsigned char *data, int length)
{
    report *r = malloc(sizeof(report) + length), **tail = &d->queue;
    r->next = NULL;
    r->length = length;
    memcpy(r->data, data, length);
    while (*tail) tail = &(*tail)->next;
    *tail = r;
    d->pendingData++;
}

static void clearQueue(device *d)
{
    while (d->queue) { report *r = d->queue; d->queue = r->next; free(r); }
    d->pendingData = 0;
}

static uint16_t status(const device *d)
{
    return (uint16_t)((d->connected ? 1 : 0) | (d->opened ? 2 : 0));
}

/* Reads devices.txt: new lines are plugged in, missing lines are unplugged. */
static void scanDevices(void)
{
    char name[600], line[2048];
    snprintf(name, sizeof name, "%s/devices.txt", simFolder);
    FILE *f = fopen(name, "r");
    int seen[MAX_DEVICES] = { 0 };
    while (f && fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        char *fields[5] = { 0 }, *p = line;
        int n = 0;
        while (n < 5 && p) { fields[n++] = p; p = n < 5 ? strchr(p, ';') : NULL; if (p) *p++ = 0; }
        if (n < 5 || !fields[0][0] || fields[0][0] == '#') continue;
        device *d = find(fields[0]);
        if (!d) {
            if (deviceCount == MAX_DEVICES) continue;
            d = &devices[deviceCount++];
            memset(d, 0, sizeof *d);
            snprintf(d->path, sizeof d->path, "%s", fields[0]);
        }
        if (!d->connected) {
            char in[600];
            fileName(in, sizeof in, d->path, ".in");
            d->inOffset = fileSize(in);
        }
        d->vendor = (uint16_t)strtoul(fields[1], NULL, 16);
        d->product = (uint16_t)strtoul(fields[2], NULL, 16);
        d->usage = (uint16_t)strtoul(fields[3], NULL, 16);
        snprintf(d->version, sizeof d->version, "%s", fields[4]);
        unescape(d->version);
        d->connected = 1;
        seen[d - devices] = 1;
    }
    if (f) fclose(f);
    for (int i = 0; i < deviceCount; i++)
        if (!seen[i] && devices[i].connected) {
            devices[i].connected = 0;
            clearQueue(&devices[i]);
        }
}

/* Queues every complete line appended to a connected device's .in file; a device that is not
   open drops its input. */
static void scanInput(device *d)
{
    char name[600], line[8192];
    fileName(name, sizeof name, d->path, ".in");
    long size = fileSize(name);
    if (size < d->inOffset) d->inOffset = 0;
    if (size == d->inOffset) return;
    FILE *f = fopen(name, "r");
    if (!f) return;
    fseek(f, d->inOffset, SEEK_SET);
    while (fgets(line, sizeof line, f)) {
        size_t len = strlen(line);
        if (len == 0 || line[len - 1] != '\n') break;
        d->inOffset += (long)len;
        unsigned char data[4096];
        int n = parseHex(line, data, sizeof data);
        if (n > 0 && d->opened) queueReport(d, data, n);
    }
    fclose(f);
}

static callback_t lookup(registration *table, const char *path)
{
    callback_t any = NULL;
    for (int i = 0; i < MAX_CALLBACKS; i++) {
        if (!table[i].cb) continue;
        if (strcmp(table[i].path, path) == 0) return table[i].cb;
        if (!table[i].path[0]) any = table[i].cb;
    }
    return any;
}

/* Mono cannot take a new thread in while it shuts down: no callback is made once it does. The
   poller itself stays in the library, which is built not to be unloaded (build.sh). */
static int runtimeStopping(void)
{
    static int (*query)(void);
    static int looked;
    if (!looked) { query = (int (*)(void))dlsym(RTLD_DEFAULT, "mono_runtime_is_shutting_down"); looked = 1; }
    return query && query();
}

static void call(registration *table, const char *path)
{
    pthread_mutex_lock(&lock);
    callback_t cb = lookup(table, path);
    pthread_mutex_unlock(&lock);
    if (cb && !runtimeStopping()) {
        wchar *w = utf16(path);
        cb(w);
        free(w);
    }
}

typedef struct {
    char paths[MAX_DEVICES * 3][512];
    int kinds[MAX_DEVICES * 3], count;
} round_t;

/* Runs the callbacks of one round. A device that is unplugged while open is reported closed
   first (still listed), then gone. */
static void *deliver(void *arg)
{
    round_t *r = arg;
    for (int i = 0; i < r->count; i++) {
        if (r->kinds[i] == 0) {
            pthread_mutex_lock(&lock);
            device *d = find(r->paths[i]);
            if (d) d->connected = 1;
            pthread_mutex_unlock(&lock);
            call(deviceCallbacks, r->paths[i]);
            pthread_mutex_lock(&lock);
            if (d) d->connected = 0;
            pthread_mutex_unlock(&lock);
        } else call(r->kinds[i] == 1 ? deviceCallbacks : dataCallbacks, r->paths[i]);
    }
    return NULL;
}

/* Collects the status changes and queued reports found since the last round. The callbacks run
   on a thread of their own that ends with the round, so that no thread the runtime has taken
   up outlives it and holds up the program's exit. */
static void poll_once(void)
{
    static round_t r;
    r.count = 0;

    pthread_mutex_lock(&lock);
    int wasOpen[MAX_DEVICES];
    for (int i = 0; i < deviceCount; i++) wasOpen[i] = devices[i].connected && devices[i].opened;
    scanDevices();
    for (int i = 0; i < deviceCount; i++) {
        device *d = &devices[i];
        if (!d->connected && wasOpen[i] && r.count < MAX_DEVICES * 3 - 1) {
            snprintf(r.paths[r.count], 512, "%s", d->path); r.kinds[r.count++] = 0;
        }
        if (d->connected) scanInput(d);
        else d->opened = 0;
        uint16_t s = status(d);
        if (r.count < MAX_DEVICES * 3 - 1 && s != d->notified) {
            d->notified = s;
            snprintf(r.paths[r.count], 512, "%s", d->path); r.kinds[r.count++] = 1;
        }
        while (r.count < MAX_DEVICES * 3 - 1 && d->pendingData > 0) {
            d->pendingData--;
            snprintf(r.paths[r.count], 512, "%s", d->path); r.kinds[r.count++] = 2;
        }
    }
    pthread_mutex_unlock(&lock);

    if (r.count > 0) {
        pthread_t thread;
        if (pthread_create(&thread, NULL, deliver, &r) == 0) pthread_join(thread, NULL);
    }
}

static void *poll_loop(void *arg)
{
    (void)arg;
    while (running) {
        poll_once();
        usleep(20000);
    }
    return NULL;
}

/* ---- log ---- */

static int writeLogLine(const char *module, const char *message, unsigned level)
{
    if (!logFile || !(level & logLevel)) return 0;
    time_t now = time(NULL);
    char stamp[32];
    strftime(stamp, sizeof stamp, "%Y-%m-%d %H:%M:%S", localtime(&now));
    fprintf(logFile, "[%s] %s %u %s\n", stamp, module, level, message);
    fflush(logFile);
    return 1;
}

/* ---- entry points ---- */

int InitPKTUSB(void)
{
    const char *folder = getenv("PKTUSB_SIM");
    struct stat st;
    if (!folder || stat(folder, &st) != 0 || !S_ISDIR(st.st_mode)) return 0;
    pthread_mutex_lock(&lock);
    int start = !running;
    if (start) {
        snprintf(simFolder, sizeof simFolder, "%s", folder);
        scanDevices();
        for (int i = 0; i < deviceCount; i++) devices[i].notified = status(&devices[i]);
        running = 1;
    }
    pthread_mutex_unlock(&lock);
    if (start) pthread_create(&poller, NULL, poll_loop, NULL);
    return 1;
}

int PktUsbClean(void)
{
    pthread_mutex_lock(&lock);
    for (int i = 0; i < deviceCount; i++) { clearQueue(&devices[i]); devices[i].opened = 0; }
    memset(deviceCallbacks, 0, sizeof deviceCallbacks);
    memset(dataCallbacks, 0, sizeof dataCallbacks);
    pthread_mutex_unlock(&lock);
    return 1;
}

int NumberOfPKTDevices(void)
{
    pthread_mutex_lock(&lock);
    int n = deviceCount;
    pthread_mutex_unlock(&lock);
    return n;
}

int GetPKTDeviceFromList(int index, PKTHID_ATTRIBUTES *info)
{
    pthread_mutex_lock(&lock);
    int ok = index >= 0 && index < deviceCount;
    if (ok) {
        device *d = &devices[index];
        info->DevicePath = utf16(d->path);
        info->VersionString = utf16(d->version);
        info->VendorID = d->vendor;
        info->ProductID = d->product;
        info->UsagePage = d->usage;
        info->DeviceStatus = status(d);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Fills the caller's array, whose length the caller sized by NumberOfPKTDevices. */
int GetPKTDeviceList(PKTHID_ATTRIBUTES **list)
{
    int n = NumberOfPKTDevices();
    if (!list || !*list) return 0;
    for (int i = 0; i < n; i++) GetPKTDeviceFromList(i, &(*list)[i]);
    return 1;
}

int DeviceChanged(const wchar *path, uint16_t *st)
{
    char *p = utf8(path);
    pthread_mutex_lock(&lock);
    device *d = find(p);
    *st = d ? status(d) : 0;
    pthread_mutex_unlock(&lock);
    free(p);
    return 1;
}

static int setOpened(const wchar *path, int open)
{
    char *p = utf8(path);
    pthread_mutex_lock(&lock);
    device *d = find(p);
    int ok = d && d->connected && (open || d->opened);
    if (ok) { d->opened = open; if (!open) clearQueue(d); }
    pthread_mutex_unlock(&lock);
    free(p);
    return ok;
}

int OpenDevice(const wchar *path) { return setOpened(path, 1); }
int CloseDevice(const wchar *path) { return setOpened(path, 0); }

int DataBufferSize(void) { return REPORT_SIZE; }

int WriteData(const wchar *path, const unsigned char *data, int length)
{
    char *p = utf8(path), name[600], line[8192];
    pthread_mutex_lock(&lock);
    device *d = find(p);
    int ok = d && d->connected && d->opened && data && length > 0;
    if (ok) {
        fileName(name, sizeof name, p, ".out");
        FILE *f = fopen(name, "a");
        for (int i = 0; f && i < length; i++) fprintf(f, i ? " %02X" : "%02X", data[i]);
        if (f) { fputc('\n', f); fclose(f); }
        fileName(name, sizeof name, p, ".replies");
        f = fopen(name, "r");
        while (f && fgets(line, sizeof line, f)) {
            char *arrow = strstr(line, "=>");
            if (!arrow) continue;
            *arrow = 0;
            unsigned char request[4096], reply[4096];
            int rn = parseHex(line, request, sizeof request), an = parseHex(arrow + 2, reply, sizeof reply);
            if (rn > 0 && rn <= length && memcmp(request, data, rn) == 0 && an > 0) {
                /* the device answers in reports of the report size */
                for (int at = 0; at < an; at += REPORT_SIZE)
                    queueReport(d, reply + at, an - at < REPORT_SIZE ? an - at : REPORT_SIZE);
                break;
            }
        }
        if (f) fclose(f);
    }
    pthread_mutex_unlock(&lock);
    free(p);
    return ok;
}

int ReadData(const wchar *path, unsigned char *data)
{
    char *p = utf8(path);
    int n = 0;
    pthread_mutex_lock(&lock);
    device *d = find(p);
    if (d && d->queue) {
        report *r = d->queue;
        d->queue = r->next;
        n = r->length < REPORT_SIZE ? r->length : REPORT_SIZE;
        memcpy(data, r->data, n);
        free(r);
    }
    pthread_mutex_unlock(&lock);
    free(p);
    return n;
}

static void reg(registration *table, const wchar *path, callback_t cb)
{
    char *p = utf8(path);
    pthread_mutex_lock(&lock);
    int slot = -1;
    for (int i = 0; i < MAX_CALLBACKS; i++) {
        if (table[i].cb && strcmp(table[i].path, p) == 0) { slot = i; break; }
        if (!table[i].cb && slot < 0) slot = i;
    }
    if (slot >= 0) {
        snprintf(table[slot].path, sizeof table[slot].path, "%s", p);
        table[slot].cb = cb;
    }
    pthread_mutex_unlock(&lock);
    free(p);
}

void SetDeviceEventCallback(const wchar *path, callback_t cb) { reg(deviceCallbacks, path, cb); }
void SetDataEventCallback(const wchar *path, callback_t cb) { reg(dataCallbacks, path, cb); }

const wchar *GetVersion(void)
{
    static wchar *version;
    if (!version) version = utf16("PKTUSB64 stand-in 1.0 (simulated devices)");
    return version;
}

const wchar *ByteToHexString(const unsigned char *data, int length)
{
    static __thread wchar *text;
    free(text);
    text = malloc((length * 3 + 1) * sizeof(wchar));
    int n = 0;
    for (int i = 0; i < length; i++) {
        char hex[4];
        snprintf(hex, sizeof hex, i ? " %02X" : "%02X", data[i]);
        for (char *c = hex; *c; c++) text[n++] = (wchar)*c;
    }
    text[n] = 0;
    return text;
}

/* Reads the FileVersion string of a file's version resource; a relative name is looked up in
   the working folder, then beside this library. */
const wchar *GetVersionString(const wchar *file)
{
    static __thread wchar *result;
    char *name = utf8(file), full[1024];
    FILE *f = fopen(name, "rb");
    if (!f && name[0] != '/') {
        Dl_info info;
        if (dladdr((void *)GetVersionString, &info) && info.dli_fname) {
            snprintf(full, sizeof full, "%s", info.dli_fname);
            char *slash = strrchr(full, '/');
            if (slash) { snprintf(slash + 1, sizeof full - (slash + 1 - full), "%s", name); f = fopen(full, "rb"); }
        }
    }
    free(name);
    free(result);
    result = NULL;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    unsigned char *bytes = malloc(size);
    fseek(f, 0, SEEK_SET);
    size = (long)fread(bytes, 1, size, f);
    fclose(f);
    static const char key[] = "FileVersion";
    size_t keyBytes = sizeof key * 2;
    for (long i = 6; i + (long)keyBytes < size; i += 2) {
        int match = 1;
        for (size_t k = 0; k < sizeof key && match; k++) match = bytes[i + 2 * k] == (unsigned char)key[k] && bytes[i + 2 * k + 1] == 0;
        if (!match) continue;
        long start = i - 6, value = i + (long)keyBytes;
        value += (4 - (value - start) % 4) % 4;
        long n = 0;
        while (value + 2 * n + 1 < size && (bytes[value + 2 * n] || bytes[value + 2 * n + 1])) n++;
        result = malloc((n + 1) * sizeof(wchar));
        for (long k = 0; k < n; k++) result[k] = (wchar)(bytes[value + 2 * k] | bytes[value + 2 * k + 1] << 8);
        result[n] = 0;
        break;
    }
    free(bytes);
    return result;
}

int StartLog(const wchar *file, int append, uint16_t level)
{
    char *name = utf8(file);
    pthread_mutex_lock(&lock);
    if (logFile) fclose(logFile);
    logFile = fopen(name, append ? "a" : "w");
    logLevel = level;
    pthread_mutex_unlock(&lock);
    free(name);
    return logFile != NULL;
}

int StopLog(void)
{
    pthread_mutex_lock(&lock);
    int ok = logFile != NULL;
    if (logFile) fclose(logFile);
    logFile = NULL;
    pthread_mutex_unlock(&lock);
    return ok;
}

int WriteLog(const wchar *message, uint16_t level, const wchar *module)
{
    char *m = utf8(message), *mod = utf8(module);
    pthread_mutex_lock(&lock);
    int ok = writeLogLine(mod, m, level);
    pthread_mutex_unlock(&lock);
    free(m);
    free(mod);
    return ok;
}
