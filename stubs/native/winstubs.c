/*
 * Native stand-in for the Windows DLLs that Mono lacks (kernel32, user32, gdi32, wininet, advapi32, shell32,
 * winspool). Built by the build with gcc into libwinstubs.so and mapped by Mono dllmap entries in the .config
 * files beside the assemblies (stubs/native/WinStubs.targets).
 * The INI functions do the real work on the INI file named; InternetGetConnectedState tells whether a
 * non-loopback network interface is up; window, drawing, registry, shell and printer calls are plain stand-ins.
 */
#include <ctype.h>
#include <dirent.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

/* ---------- INI files ---------- */

/* Windows path -> this machine's path: backslashes become slashes, each part found without regard to case. */
static void ini_path(const char *in, char *out, size_t n)
{
    size_t i;
    char *p, *slash, part[4096];
    struct stat st;
    snprintf(out, n, "%s", in ? in : "");
    for (i = 0; out[i]; i++)
        if (out[i] == '\\') out[i] = '/';
    if (stat(out, &st) == 0) return;
    /* walk the path, matching each existing directory entry case-insensitively */
    p = out[0] == '/' ? out + 1 : out;
    while (*p) {
        DIR *d;
        struct dirent *e;
        slash = strchr(p, '/');
        if (slash) *slash = 0;
        if (p == out + 1) snprintf(part, sizeof part, "/");
        else if (p == out) snprintf(part, sizeof part, ".");
        else { snprintf(part, sizeof part, "%.*s", (int)(p - out - 1), out); if (!part[0]) snprintf(part, sizeof part, "/"); }
        d = opendir(part);
        if (d) {
            while ((e = readdir(d)) != NULL)
                if (strcasecmp(e->d_name, p) == 0 && strlen(e->d_name) == strlen(p)) { memcpy(p, e->d_name, strlen(p)); break; }
            closedir(d);
        }
        if (!slash) break;
        *slash = '/';
        p = slash + 1;
    }
}

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    long len;
    char *buf;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(len + 1);
    if (fread(buf, 1, len, f) != (size_t)len) len = 0;
    buf[len] = 0;
    fclose(f);
    /* a UTF-8 byte order mark is no part of the first line */
    if ((unsigned char)buf[0] == 0xEF && (unsigned char)buf[1] == 0xBB && (unsigned char)buf[2] == 0xBF)
        memmove(buf, buf + 3, len - 2);
    return buf;
}

static char *trim(char *s)
{
    char *e;
    while (*s && isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Copies src into dst of size n the way GetPrivateProfileString does; returns the characters copied. */
static int copy_out(char *dst, int n, const char *src)
{
    int len;
    if (!dst || n <= 0) return 0;
    len = (int)strlen(src);
    if (len > n - 1) len = n - 1;
    memcpy(dst, src, len);
    dst[len] = 0;
    return len;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    char path[4096], *text, *line, *next, *list, *q;
    int insec = 0, used = 0, found = 0, n;
    ini_path(file, path, sizeof path);
    text = read_file(path);
    list = calloc(1, text ? strlen(text) + 2 : 2);
    q = list;
    for (line = text; line && *line; line = next) {
        char *l, *eq;
        next = strchr(line, '\n');
        if (next) *next++ = 0; else next = line + strlen(line);
        l = trim(line);
        if (*l == ';' || *l == '#' || !*l) continue;
        if (*l == '[') {
            char *end = strchr(l, ']');
            if (end) *end = 0;
            insec = section && strcasecmp(trim(l + 1), section) == 0;
            if (!section) { strcpy(q, trim(l + 1)); q += strlen(q) + 1; }
            continue;
        }
        if (!insec) continue;
        eq = strchr(l, '=');
        if (eq) *eq = 0;
        if (!key) { strcpy(q, trim(l)); q += strlen(q) + 1; continue; }
        if (eq && strcasecmp(trim(l), key) == 0) {
            char *v = trim(eq + 1);
            size_t vl = strlen(v);
            if (vl >= 2 && ((v[0] == '"' && v[vl - 1] == '"') || (v[0] == '\'' && v[vl - 1] == '\''))) { v[vl - 1] = 0; v++; }
            used = copy_out(ret, size, v);
            found = 1;
            break;
        }
    }
    if (!section || !key) {
        /* a list of names: each ended by a NUL, the list by a second one */
        *q = 0;
        n = (int)(q - list);
        if (n > size - 2) n = size - 2 > 0 ? size - 2 : 0;
        if (size > 0) { memcpy(ret, list, n); ret[n] = 0; if (size > 1) ret[n + 1] = 0; }
        used = n;
    } else if (!found) {
        char *d = strdup(def ? def : "");
        used = copy_out(ret, size, trim(d));
        free(d);
    }
    free(list);
    free(text);
    return used;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char path[4096], *text, *line, *next;
    FILE *f;
    int insec = 0, done = 0, seen = 0;
    if (!section) return 0;
    ini_path(file, path, sizeof path);
    text = read_file(path);
    f = fopen(path, "wb");
    if (!f) { free(text); return 0; }
    for (line = text; line && *line; line = next) {
        char copy[8192], *l, *eq;
        next = strchr(line, '\n');
        if (next) *next++ = 0; else next = line + strlen(line);
        snprintf(copy, sizeof copy, "%s", line);
        l = trim(copy);
        if (*l == '[') {
            char *end = strchr(l, ']');
            if (end) *end = 0;
            if (insec && !done && key && val) { fprintf(f, "%s=%s\r\n", key, val); done = 1; }
            insec = strcasecmp(trim(l + 1), section) == 0;
            if (insec) seen = 1;
            if (insec && !key) continue; /* no key: the section goes */
        } else if (insec) {
            if (!key) continue;
            eq = strchr(l, '=');
            if (eq) *eq = 0;
            if (eq && strcasecmp(trim(l), key) == 0) {
                if (val && !done) fprintf(f, "%s=%s\r\n", key, val);
                done = 1;
                continue;
            }
        }
        if (*trim(copy) || *next) fprintf(f, "%s\n", line);
    }
    if (key && val && !done) {
        if (!seen) fprintf(f, "[%s]\r\n", section);
        fprintf(f, "%s=%s\r\n", key, val);
    }
    fclose(f);
    free(text);
    return 1;
}

/* ---------- kernel32, the rest ---------- */
int SetSystemTime(void *st) { (void)st; return 1; }
int SetProcessWorkingSetSize(void *p, int a, int b) { (void)p; (void)a; (void)b; return 1; }
int Beep(int freq, int ms) { (void)freq; (void)ms; return 1; }
int GetCurrentThreadId(void) { return 0; }
void *GetModuleHandle(const char *name) { (void)name; return (void *)0; }

/* ---------- wininet ---------- */
int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *all, *a;
    int up = 0;
    (void)reserved;
    if (getifaddrs(&all) != 0) return 0;
    for (a = all; a; a = a->ifa_next)
        if ((a->ifa_flags & IFF_UP) && !(a->ifa_flags & IFF_LOOPBACK) && a->ifa_addr) up = 1;
    freeifaddrs(all);
    if (flags) *flags = up ? 0x02 /* INTERNET_CONNECTION_LAN */ : 0;
    return up;
}

/* ---------- advapi32: no registry here ---------- */
int RegOpenKeyA(unsigned int key, const char *sub, int *result) { (void)key; (void)sub; if (result) *result = 0; return 2; }
int RegEnumValueA(int key, int i, void *n, int *nl, int r, int t, void *d, int *dl) { (void)key; (void)i; (void)n; (void)nl; (void)r; (void)t; (void)d; (void)dl; return 259; }
int RegCloseKey(int key) { (void)key; return 0; }

/* ---------- shell32 ---------- */
int ShellExecute(void *h, void *op, void *file, void *par, void *dir, int show) { (void)h; (void)op; (void)file; (void)par; (void)dir; (void)show; return 33; }

/* ---------- winspool ---------- */
int SetDefaultPrinter(const char *name) { (void)name; return 1; }

/* ---------- gdi32 ---------- */
int GetDeviceCaps(void *hdc, int index)
{
    (void)hdc;
    switch (index) {
    case 4: return 203;   /* HORZSIZE, mm */
    case 6: return 152;   /* VERTSIZE, mm */
    case 8: return 1024;  /* HORZRES */
    case 10: return 768;  /* VERTRES */
    case 88: case 90: return 96; /* LOGPIXELSX/Y */
    case 117: return 768; /* DESKTOPVERTRES */
    case 118: return 1024; /* DESKTOPHORZRES */
    default: return 0;
    }
}

/* ---------- gdi32: no device contexts here; creators answer 0, the rest success ---------- */
void *CreateCompatibleDC() { return (void *)0; }
void *CreateDIBSection() { return (void *)0; }
void *CreateRoundRectRgn() { return (void *)0; }
void *SelectObject() { return (void *)0; }
int DeleteObject() { return 1; }
int DeleteDC() { return 1; }

/* ---------- user32: window calls do nothing here ---------- */
int AnimateWindow() { return 1; }
long CallWindowProc() { return 0; }
int ClientToScreen() { return 1; }
void *CreateWindowEx() { return (void *)0; }
long DefWindowProc() { return 0; }
int DestroyWindow() { return 1; }
void *GetDC() { return (void *)0; }
int GetGUIThreadInfo() { return 0; }
void *GetParent() { return (void *)0; }
long GetWindowLong() { return 0; }
int IsWindow() { return 0; }
int MessageBeep() { return 1; }
int MoveWindow() { return 1; }
unsigned short RegisterClassEx() { return 0; }
int ReleaseCapture() { return 1; }
int ScreenToClient() { return 1; }
int SetForegroundWindow() { return 1; }
long SetWindowLong() { return 0; }
int SetWindowRgn() { return 1; }
int ShowWindow() { return 1; }
int ShowWindowAsync() { return 1; }
int UnregisterClass() { return 1; }
int UpdateLayeredWindow() { return 1; }
void keybd_event() { }
void *GetWindowDC(void *h) { (void)h; return (void *)0; }
int ReleaseDC(void *h, void *dc) { (void)h; (void)dc; return 1; }
void *SetActiveWindow(void *h) { return h; }
int SendMessage(void *h, int msg, int w, int l) { (void)h; (void)msg; (void)w; (void)l; return 0; }
int GetFocus(void) { return 0; }
