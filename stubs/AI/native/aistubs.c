/*
 * Native stand-in for the AI scale's vendor DLLs, built by the build with gcc into libaistubs.so and mapped by
 * Mono dllmap entries in JalriMex.AI.dll.config (and NAudio.dll.config):
 *  - the recogniser "D:\JALDETEC\AiLENZCDLL.dll": it keeps its learned samples in the engine's feature table
 *    (feature_list in <root>files/sqlite/ailenz_3.db, the table the program reads, backs up and syncs). The
 *    features of a picture are a 4x4x4 colour histogram of the decoded JPEG; recognise answers the learned items
 *    whose stored samples are nearest (cosine), best first; add and confirm store a sample; the counts come from
 *    the table. Registration (the licence side) always refuses, and without a licence recognise, add and confirm
 *    refuse their work. Only a test may switch the licence on, with its own call standin_license(1).
 *  - the speech DLL "msc.dll": log-in and sessions work, but there is no speech recogniser here, so a session
 *    ends with no words heard.
 *  - "winmm.dll" for NAudio's sound input: this machine has no microphone (no input devices).
 */
#include <errno.h>
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <jpeglib.h>
#include <setjmp.h>
#include <sqlite3.h>

#define BINS 64

typedef struct {
    char root[4096];
} Alz;

/* licence state: refused unless a test has switched it on */
static int licensed = 0;

void standin_license(int on) { licensed = on; }

static char *dup_str(const char *s)
{
    size_t n = strlen(s);
    char *r = malloc(n + 1);
    memcpy(r, s, n + 1);
    return r;
}

/* Windows path -> this machine's: backslashes become slashes */
static void to_local(char *p)
{
    for (; *p; p++)
        if (*p == '\\') *p = '/';
}

static void make_dirs(const char *path)
{
    char tmp[4096], *p;
    snprintf(tmp, sizeof tmp, "%s", path);
    for (p = tmp + 1; *p; p++) {
        if (*p == '/') {
            *p = 0;
            mkdir(tmp, 0755);
            *p = '/';
        }
    }
}

/*
 * The engine's table, <root>files/sqlite/ailenz_3.db, named the way the program's own paths resolve here: folders
 * when <root>files is a folder on this machine; else, for a root like "D:/JALDETEC/" that has no such folder, the
 * Windows name as one name ("D:\JALDETEC\files\sqlite\ailenz_3.db"), as the program's file calls keep it.
 */
static void db_path(Alz *a, char *out, size_t n)
{
    char dir[4096], *p;
    struct stat st;
    snprintf(dir, sizeof dir, "%sfiles", a->root);
    if (stat(dir, &st) == 0 || a->root[0] == '/') {
        snprintf(out, n, "%sfiles/sqlite/ailenz_3.db", a->root);
        make_dirs(out);
        return;
    }
    snprintf(out, n, "%sfiles/sqlite/ailenz_3.db", a->root);
    for (p = out; *p; p++)
        if (*p == '/') *p = '\\';
}

static sqlite3 *open_db(Alz *a)
{
    sqlite3 *db = NULL;
    char path[4096];
    db_path(a, path, sizeof path);
    if (sqlite3_open(path, &db) != SQLITE_OK) {
        sqlite3_close(db);
        return NULL;
    }
    sqlite3_busy_timeout(db, 5000);
    sqlite3_exec(db, "create table if not exists feature_list (id TEXT, features TEXT, norm REAL, "
                     "feature_id INTEGER PRIMARY KEY AUTOINCREMENT, recog_count INTEGER DEFAULT 0, "
                     "confirm_count INTEGER DEFAULT 0)", NULL, NULL, NULL);
    return db;
}

void *CreateAlz(const char *path)
{
    Alz *a = calloc(1, sizeof(Alz));
    snprintf(a->root, sizeof a->root, "%s", path ? path : "");
    to_local(a->root);
    if (a->root[0] && a->root[strlen(a->root) - 1] != '/') strcat(a->root, "/");
    return a;
}

void freeStrMem(char *s) { free(s); }

/* ---------- pictures ---------- */

struct jerr {
    struct jpeg_error_mgr mgr;
    jmp_buf jump;
};

static void jerr_exit(j_common_ptr cinfo) { longjmp(((struct jerr *)cinfo->err)->jump, 1); }

/* colour histogram of a JPEG, 4 levels per channel, summing to 1; 0 when the picture can't be decoded */
static int features_of(const unsigned char *img, int len, double *f)
{
    struct jpeg_decompress_struct cinfo;
    struct jerr err;
    JSAMPARRAY row;
    long total = 0;
    int i;
    memset(f, 0, sizeof(double) * BINS);
    if (!img || len <= 0) return 0;
    cinfo.err = jpeg_std_error(&err.mgr);
    err.mgr.error_exit = jerr_exit;
    if (setjmp(err.jump)) {
        jpeg_destroy_decompress(&cinfo);
        return 0;
    }
    jpeg_create_decompress(&cinfo);
    jpeg_mem_src(&cinfo, (unsigned char *)img, (unsigned long)len);
    jpeg_read_header(&cinfo, TRUE);
    cinfo.out_color_space = JCS_RGB;
    jpeg_start_decompress(&cinfo);
    row = (*cinfo.mem->alloc_sarray)((j_common_ptr)&cinfo, JPOOL_IMAGE, cinfo.output_width * 3, 1);
    while (cinfo.output_scanline < cinfo.output_height) {
        unsigned x;
        jpeg_read_scanlines(&cinfo, row, 1);
        for (x = 0; x < cinfo.output_width; x++) {
            unsigned char *p = row[0] + x * 3;
            f[(p[0] >> 6) * 16 + (p[1] >> 6) * 4 + (p[2] >> 6)] += 1;
            total++;
        }
    }
    jpeg_finish_decompress(&cinfo);
    jpeg_destroy_decompress(&cinfo);
    if (total == 0) return 0;
    for (i = 0; i < BINS; i++) f[i] /= total;
    return 1;
}

static double norm_of(const double *f, int n)
{
    double s = 0;
    int i;
    for (i = 0; i < n; i++) s += f[i] * f[i];
    return sqrt(s);
}

/* reads a JSON array of numbers ("[0.1, 0.2]") into f; returns the count */
static int parse_numbers(const char *s, double *f, int max)
{
    int n = 0;
    char *end;
    if (!s) return 0;
    s = strchr(s, '[');
    if (!s) return 0;
    s++;
    while (*s && *s != ']' && n < max) {
        while (*s == ' ' || *s == ',' || *s == '\n' || *s == '\r' || *s == '\t') s++;
        if (*s == ']') break;
        f[n] = strtod(s, &end);
        if (end == s) break;
        n++;
        s = end;
    }
    return n;
}

/* ---------- JSON text ---------- */

typedef struct {
    char *p;
    size_t n, cap;
} Buf;

static void put(Buf *b, const char *s, size_t n)
{
    if (b->n + n + 1 > b->cap) {
        b->cap = (b->n + n + 1) * 2;
        b->p = realloc(b->p, b->cap);
    }
    memcpy(b->p + b->n, s, n);
    b->n += n;
    b->p[b->n] = 0;
}

static void puts_(Buf *b, const char *s) { put(b, s, strlen(s)); }

static void put_string(Buf *b, const char *s)
{
    char esc[8];
    puts_(b, "\"");
    for (; *s; s++) {
        unsigned char c = (unsigned char)*s;
        if (c == '"' || c == '\\') { esc[0] = '\\'; esc[1] = c; put(b, esc, 2); }
        else if (c < 0x20) { snprintf(esc, sizeof esc, "\\u%04x", c); puts_(b, esc); }
        else put(b, (const char *)&c, 1);
    }
    puts_(b, "\"");
}

static void put_numbers(Buf *b, const double *f, int n)
{
    char num[64];
    int i;
    puts_(b, "[");
    for (i = 0; i < n; i++) {
        snprintf(num, sizeof num, "%s%.6f", i ? "," : "", f[i]);
        puts_(b, num);
    }
    puts_(b, "]");
}

/* length of the JSON object at s (the input has no terminating NUL of its own) */
static size_t object_length(const char *s)
{
    size_t i = 0;
    int depth = 0, str = 0;
    for (;; i++) {
        char c = s[i];
        if (str) {
            if (c == '\\') i++;
            else if (c == '"') str = 0;
            continue;
        }
        if (c == '"') str = 1;
        else if (c == '{' || c == '[') depth++;
        else if (c == '}' || c == ']') {
            if (--depth == 0) return i + 1;
        } else if (c == 0) return i;
    }
}

static void put_utf8(Buf *b, unsigned u)
{
    char o[4];
    if (u < 0x80) { o[0] = (char)u; put(b, o, 1); }
    else if (u < 0x800) { o[0] = (char)(0xC0 | (u >> 6)); o[1] = (char)(0x80 | (u & 0x3F)); put(b, o, 2); }
    else { o[0] = (char)(0xE0 | (u >> 12)); o[1] = (char)(0x80 | ((u >> 6) & 0x3F)); o[2] = (char)(0x80 | (u & 0x3F)); put(b, o, 3); }
}

/* the string value of "key" in a JSON object, unescaped; NULL when absent */
static char *string_value(const char *json, const char *key)
{
    char pat[64];
    const char *s;
    Buf b = {0};
    snprintf(pat, sizeof pat, "\"%s\"", key);
    s = strstr(json, pat);
    if (!s) return NULL;
    s = strchr(s + strlen(pat), ':');
    if (!s) return NULL;
    s++;
    while (*s == ' ') s++;
    if (*s != '"') return NULL;
    puts_(&b, "");
    for (s++; *s && *s != '"'; s++) {
        if (*s == '\\' && s[1]) {
            s++;
            if (*s == 'u') {
                unsigned u = 0;
                sscanf(s + 1, "%4x", &u);
                put_utf8(&b, u);
                s += 4;
            } else if (*s == 'n') puts_(&b, "\n");
            else if (*s == 't') puts_(&b, "\t");
            else put(&b, s, 1);
        } else put(&b, s, 1);
    }
    return b.p;
}

/* the item of a feature row: its id up to the '_' that follows the item name ("[prefix♪]name_suffix") */
static void category_of(const char *id, char *out, size_t n)
{
    const char *note = strstr(id, "\xE2\x99\xAA"); /* ♪ */
    const char *start = note ? note + 3 : id;
    const char *us = strchr(start, '_');
    size_t len = us ? (size_t)(us - id) : strlen(id);
    if (len >= n) len = n - 1;
    memcpy(out, id, len);
    out[len] = 0;
}

/* ---------- recogniser ---------- */

typedef struct {
    char ctg[512];
    double sim;
} Hit;

static int by_sim(const void *x, const void *y)
{
    double a = ((const Hit *)x)->sim, b = ((const Hit *)y)->sim;
    return a < b ? 1 : a > b ? -1 : 0;
}

char *recognize(void *h, const unsigned char *img, int imgLen)
{
    Alz *a = h;
    double f[BINS], g[BINS];
    double fn;
    Hit *hits = NULL;
    int nhits = 0, cap = 0, i;
    sqlite3 *db;
    sqlite3_stmt *st;
    Buf b = {0};
    if (!licensed) return dup_str("License invalid");
    features_of(img, imgLen, f);
    fn = norm_of(f, BINS);
    db = open_db(a);
    if (!db) return dup_str("");
    if (sqlite3_prepare_v2(db, "select id, features from feature_list", -1, &st, NULL) == SQLITE_OK) {
        while (sqlite3_step(st) == SQLITE_ROW) {
            const char *id = (const char *)sqlite3_column_text(st, 0);
            char ctg[512];
            double sim = 0, gn;
            int n = parse_numbers((const char *)sqlite3_column_text(st, 1), g, BINS);
            if (!id || n != BINS) continue;
            gn = norm_of(g, BINS);
            if (fn > 0 && gn > 0) {
                int k;
                for (k = 0; k < BINS; k++) sim += f[k] * g[k];
                sim /= fn * gn;
            }
            category_of(id, ctg, sizeof ctg);
            for (i = 0; i < nhits && strcmp(hits[i].ctg, ctg) != 0; i++) ;
            if (i == nhits) {
                if (nhits == cap) { cap = cap ? cap * 2 : 16; hits = realloc(hits, cap * sizeof(Hit)); }
                snprintf(hits[nhits].ctg, sizeof hits[nhits].ctg, "%s", ctg);
                hits[nhits++].sim = sim;
            } else if (sim > hits[i].sim) hits[i].sim = sim;
        }
        sqlite3_finalize(st);
    }
    sqlite3_close(db);
    qsort(hits, nhits, sizeof(Hit), by_sim);
    if (nhits > 5) nhits = 5;
    puts_(&b, "{\"ctg\":[");
    for (i = 0; i < nhits; i++) { if (i) puts_(&b, ","); put_string(&b, hits[i].ctg); }
    puts_(&b, "],\"top5\":[");
    for (i = 0; i < nhits; i++) {
        char num[64];
        puts_(&b, i ? ",[" : "[");
        put_string(&b, hits[i].ctg);
        snprintf(num, sizeof num, ",\"%.6f\"]", hits[i].sim);
        puts_(&b, num);
    }
    puts_(&b, "],\"feature\":");
    put_numbers(&b, f, BINS);
    puts_(&b, "}");
    free(hits);
    return b.p;
}

/* stores one learned sample {cat, score, feature} as a row of the feature table */
static char *store(void *h, const char *input, int confirmed)
{
    Alz *a = h;
    double f[BINS];
    char *json, *cat, id[1024];
    sqlite3 *db;
    sqlite3_stmt *st;
    int n, ok = 0;
    static unsigned seq = 0;
    struct timespec ts;
    Buf fb = {0};
    if (!licensed || !input) return dup_str("0");
    n = (int)object_length(input);
    json = malloc(n + 1);
    memcpy(json, input, n);
    json[n] = 0;
    cat = string_value(json, "cat");
    n = parse_numbers(strstr(json, "\"feature\""), f, BINS);
    free(json);
    if (!cat || !*cat || n != BINS) { free(cat); return dup_str("0"); }
    clock_gettime(CLOCK_REALTIME, &ts);
    snprintf(id, sizeof id, "%s_%ld%06ld%u", cat, (long)ts.tv_sec, ts.tv_nsec / 1000, ++seq);
    free(cat);
    put_numbers(&fb, f, BINS);
    db = open_db(a);
    if (db && sqlite3_prepare_v2(db, "insert into feature_list (id, features, norm, recog_count, confirm_count) "
                                     "values (?, ?, ?, 0, ?)", -1, &st, NULL) == SQLITE_OK) {
        sqlite3_bind_text(st, 1, id, -1, SQLITE_TRANSIENT);
        sqlite3_bind_text(st, 2, fb.p, -1, SQLITE_TRANSIENT);
        sqlite3_bind_double(st, 3, norm_of(f, BINS));
        sqlite3_bind_int(st, 4, confirmed);
        ok = sqlite3_step(st) == SQLITE_DONE;
        sqlite3_finalize(st);
    }
    if (db) sqlite3_close(db);
    free(fb.p);
    return dup_str(ok ? "1" : "0");
}

char *add(void *h, const char *inputJson) { return store(h, inputJson, 0); }

char *confirm(void *h, const char *inputJson) { return store(h, inputJson, 1); }

/* the engine drops the item from what it recognises; the program deletes the item's rows itself */
char *deleteSku(void *h, const char *delCtg)
{
    (void)h;
    (void)delCtg;
    return dup_str("1");
}

/* number of learned items */
char *checkSkuNumber(void *h)
{
    Alz *a = h;
    char out[32];
    long c = 0;
    sqlite3 *db = open_db(a);
    sqlite3_stmt *st;
    if (db && sqlite3_prepare_v2(db, "select id from feature_list", -1, &st, NULL) == SQLITE_OK) {
        char **seen = NULL;
        long i, cap = 0;
        while (sqlite3_step(st) == SQLITE_ROW) {
            char ctg[512];
            const char *id = (const char *)sqlite3_column_text(st, 0);
            if (!id) continue;
            category_of(id, ctg, sizeof ctg);
            for (i = 0; i < c && strcmp(seen[i], ctg) != 0; i++) ;
            if (i < c) continue;
            if (c == cap) { cap = cap ? cap * 2 : 16; seen = realloc(seen, cap * sizeof(char *)); }
            seen[c++] = dup_str(ctg);
        }
        sqlite3_finalize(st);
        for (i = 0; i < c; i++) free(seen[i]);
        free(seen);
    }
    if (db) sqlite3_close(db);
    snprintf(out, sizeof out, "%ld", c);
    return dup_str(out);
}

/* the samples are read from the table at every recognition: nothing to load again */
int reload(void *h)
{
    (void)h;
    return 1;
}

char *checkVersion(void *h)
{
    (void)h;
    return dup_str("5.1");
}

/* the licence server of the engine can't be reached from here: every registration is refused */
char *registration(void *h, const char *inpStr)
{
    (void)h;
    (void)inpStr;
    return dup_str("License incorrect, please check license");
}

/* ---------- msc.dll: speech dictation ---------- */

static char session_id[] = "standin-session";
static char no_words[] = "";

int MSPLogin(const char *usr, const char *pwd, const char *params)
{
    (void)usr; (void)pwd; (void)params;
    return 0;
}

int MSPLogout(void) { return 0; }

const char *QISRSessionBegin(const char *grammarList, const char *params, int *errorCode)
{
    (void)grammarList; (void)params;
    if (errorCode) *errorCode = 0;
    return session_id;
}

/* MSP_EP_AFTER_SPEECH / MSP_REC_STATUS_COMPLETE: the audio is taken, no words are found in it */
int QISRAudioWrite(const char *sessionID, const void *waveData, unsigned int waveLen, int audioStatus, int *epStatus, int *recogStatus)
{
    (void)sessionID; (void)waveData; (void)waveLen;
    if (epStatus) *epStatus = audioStatus == 4 ? 3 : 1;
    if (recogStatus) *recogStatus = audioStatus == 4 ? 5 : 0;
    return 0;
}

const char *QISRGetResult(const char *sessionID, int *rsltStatus, int waitTime, int *errorCode)
{
    (void)sessionID; (void)waitTime;
    if (rsltStatus) *rsltStatus = 5;
    if (errorCode) *errorCode = 0;
    return no_words;
}

int QISRSessionEnd(const char *sessionID, const char *hints)
{
    (void)sessionID; (void)hints;
    return 0;
}

/* ---------- winmm.dll: sound input ---------- */

unsigned int waveInGetNumDevs(void) { return 0; }
