/*
 * Plain stand-in for the barcode encoder BCEncode.dll, through which Utility.BarcodeUtil draws the EAN-13 and
 * EAN-8 barcodes of labels (PrinterLableBLL) and tickets. Built with gcc into libBCEncode.so beside the program
 * (Mono finds it under the name BCEncode.dll). It draws the bars only (no human-readable digits):
 *   MakeBarcodeBmpFile(file, dpi, type, text, narrow, wide, height, rotate, readable, &err)
 *     type 2 = EAN-13 (12 or 13 digits; a 12-digit text gets its check digit), type 7 = EAN-8 (7 or 8 digits);
 *     narrow = module width in pixels, height = bar height in pixels, rotate = 0/90/180/270,
 *     readable = quiet zone in modules on each side. Writes a 24-bit BMP to file; returns 0, or -1 with err set
 *     (1 = bad type or text, 2 = file not written).
 *   MakeBarCode(...) returns no bitmap (0).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static const char *L_CODE[10] = {"0001101", "0011001", "0010011", "0111101", "0100011",
                                 "0110001", "0101111", "0111011", "0110111", "0001011"};
static const char *G_CODE[10] = {"0100111", "0110011", "0011011", "0100001", "0011101",
                                 "0111001", "0000101", "0010001", "0001001", "0010111"};
static const char *PARITY[10] = {"LLLLLL", "LLGLGG", "LLGGLG", "LLGGGL", "LGLLGG",
                                 "LGGLLG", "LGGGLL", "LGLGLG", "LGLGGL", "LGGLGL"};

static char check_digit(const char *d, int n)
{
    int sum = 0, i;
    for (i = 0; i < n; i++) sum += (d[n - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
    return (char)('0' + (10 - sum % 10) % 10);
}

static char *r_code(int digit, char *out)
{
    int i;
    for (i = 0; i < 7; i++) out[i] = L_CODE[digit][i] == '1' ? '0' : '1';
    out[7] = 0;
    return out;
}

/* The module pattern ('1' bar, '0' space) of the code, or 0 when the text does not fit the type. */
static int encode(int type, const char *text, char *bits)
{
    char d[14], r[8];
    int n = (int)strlen(text), len = type == 7 ? 8 : 13, half = len / 2, i;
    if ((type != 2 && type != 7) || (n != len && n != len - 1)) return 0;
    for (i = 0; i < n; i++) if (text[i] < '0' || text[i] > '9') return 0;
    memcpy(d, text, n);
    if (n == len - 1) d[n] = check_digit(d, n);
    d[len] = 0;
    strcpy(bits, "101");
    if (type == 2) {
        for (i = 1; i <= 6; i++) strcat(bits, PARITY[d[0] - '0'][i - 1] == 'L' ? L_CODE[d[i] - '0'] : G_CODE[d[i] - '0']);
        strcat(bits, "01010");
        for (i = 7; i <= 12; i++) strcat(bits, r_code(d[i] - '0', r));
    } else {
        for (i = 0; i < half; i++) strcat(bits, L_CODE[d[i] - '0']);
        strcat(bits, "01010");
        for (i = half; i < len; i++) strcat(bits, r_code(d[i] - '0', r));
    }
    strcat(bits, "101");
    return 1;
}

static void put32(unsigned char *p, unsigned int v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }

long long MakeBarcodeBmpFile(const char *file, int dpi, int type, const char *text, int narrow, int wide,
                             int height, int rotate, int readable, int *err)
{
    char bits[128];
    int quiet = readable > 0 ? readable : 0, modules, w, h, x, y, bw, bh, stride;
    unsigned char head[54] = {'B', 'M'}, *row;
    FILE *f;
    (void)dpi; (void)wide;
    if (err) *err = 0;
    if (!text || !encode(type, text, bits)) { if (err) *err = 1; return -1; }
    if (narrow < 1) narrow = 1;
    if (height < 1) height = 1;
    modules = (int)strlen(bits) + 2 * quiet;
    w = modules * narrow;
    h = height;
    bw = (rotate == 90 || rotate == 270) ? h : w;
    bh = (rotate == 90 || rotate == 270) ? w : h;
    stride = (bw * 3 + 3) & ~3;
    if (!file || !(f = fopen(file, "wb"))) { if (err) *err = 2; return -1; }
    put32(head + 2, 54 + stride * bh);
    put32(head + 10, 54);
    put32(head + 14, 40);
    put32(head + 18, bw);
    put32(head + 22, bh);
    head[26] = 1;
    head[28] = 24;
    put32(head + 34, stride * bh);
    fwrite(head, 1, 54, f);
    row = calloc(1, stride);
    for (y = bh - 1; y >= 0; y--) { /* BMP rows run bottom-up */
        for (x = 0; x < bw; x++) {
            /* position along the code (in pixels) of this point, after rotation */
            int along = (rotate == 90) ? y : (rotate == 180) ? w - 1 - x : (rotate == 270) ? w - 1 - y : x;
            int m = along / narrow - quiet;
            unsigned char c = (m >= 0 && m < (int)strlen(bits) && bits[m] == '1') ? 0 : 255;
            row[x * 3] = row[x * 3 + 1] = row[x * 3 + 2] = c;
        }
        fwrite(row, 1, stride, f);
    }
    free(row);
    fclose(f);
    return 0;
}

void *MakeBarCode(int type, const char *text, int narrow, int wide, int height, int rotate, int readable, int *err)
{
    (void)type; (void)text; (void)narrow; (void)wide; (void)height; (void)rotate; (void)readable;
    if (err) *err = 1;
    return 0;
}
