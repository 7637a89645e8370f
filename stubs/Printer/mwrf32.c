/*
 * Plain stand-in for the 明华 RF card reader driver (mwrf32.dll: rf_init, rf_exit, rf_card, rf_load_key,
 * rf_authentication, rf_read, rf_write, rf_read_hex, rf_write_hex, rf_beep), through which Utility.Card.CardMhRf
 * and BLL.CardHelper read and write member cards (M1 cards: 16 sectors of 4 blocks of 16 bytes). Built by
 * 009_Utility's build with gcc into libmwrf32.so, copied beside every program and test that uses Utility.dll
 * (Mono finds it under the name mwrf32.dll). It drives no device: the card on the reader is the file named by
 * the environment variable RFCARD_FILE. While that file exists the card is there; without it (or without the
 * variable) rf_card answers "no card" (1).
 * The file is text: the first line is the card's serial number (decimal, as rf_card reports it), each further line
 * "<block> <32 hex digits>" holds one block (0-63); a block not listed is blank (zeros; a sector trailer, block 3
 * of each sector, holds the transport keys FFFFFFFFFFFF). A write rewrites the file with all 64 blocks.
 * As on the device, a block is read or written only after rf_card found the card and rf_authentication proved
 * the key loaded by rf_load_key for the block's sector (key A, modes 0-2, or key B, modes 4-6, of its trailer).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define HANDLE 1
#define BLOCKS 64

struct card {
    unsigned int snr;
    unsigned char block[BLOCKS][16];
};

static int opened, selected, auth_sector = -1;
static unsigned int selected_snr;
static unsigned char keys[8][16][6];
static unsigned char key_loaded[8][16];

static int hex_value(char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    return -1;
}

/* 32 hex digits to 16 bytes; 0 when the text is not exactly that */
static int from_hex(const char *text, unsigned char *data)
{
    int i;
    for (i = 0; i < 32; i++) {
        if (hex_value(text[i]) < 0) return 0;
    }
    if (text[32] && text[32] != '\n' && text[32] != '\r' && text[32] != ' ') return 0;
    for (i = 0; i < 16; i++) data[i] = (unsigned char)(hex_value(text[2 * i]) * 16 + hex_value(text[2 * i + 1]));
    return 1;
}

/* the card on the reader; 0 when there is none */
static int load_card(struct card *card)
{
    const char *name = getenv("RFCARD_FILE");
    char line[256];
    FILE *f;
    int i, adr, pos;
    if (!name || !*name || !(f = fopen(name, "r"))) return 0;
    memset(card, 0, sizeof *card);
    for (i = 3; i < BLOCKS; i += 4) {
        memset(card->block[i], 0xFF, 6);
        memcpy(card->block[i] + 6, "\xFF\x07\x80\x69", 4);
        memset(card->block[i] + 10, 0xFF, 6);
    }
    if (!fgets(line, sizeof line, f) || sscanf(line, "%u", &card->snr) != 1) {
        fclose(f);
        return 0;
    }
    while (fgets(line, sizeof line, f)) {
        if (sscanf(line, "%d %n", &adr, &pos) == 1 && adr >= 0 && adr < BLOCKS) from_hex(line + pos, card->block[adr]);
    }
    fclose(f);
    return 1;
}

static int save_card(const struct card *card)
{
    const char *name = getenv("RFCARD_FILE");
    FILE *f = name && *name ? fopen(name, "w") : NULL;
    int i, j;
    if (!f) return 0;
    fprintf(f, "%u\n", card->snr);
    for (i = 0; i < BLOCKS; i++) {
        fprintf(f, "%d ", i);
        for (j = 0; j < 16; j++) fprintf(f, "%02X", card->block[i][j]);
        fprintf(f, "\n");
    }
    return fclose(f) == 0;
}

/* the selected card, still on the reader and authenticated for the block's sector */
static int card_for_block(int icdev, unsigned char adr, struct card *card)
{
    if (icdev != HANDLE || !opened || !selected || adr >= BLOCKS || adr / 4 != auth_sector) return 0;
    return load_card(card) && card->snr == selected_snr;
}

int rf_init(short port, int baud)
{
    (void)port;
    (void)baud;
    opened = 1;
    selected = 0;
    auth_sector = -1;
    return HANDLE;
}

short rf_exit(int icdev)
{
    if (icdev != HANDLE || !opened) return -1;
    opened = selected = 0;
    auth_sector = -1;
    return 0;
}

short rf_card(int icdev, unsigned char mode, unsigned int *snr)
{
    struct card card;
    (void)mode;
    if (icdev != HANDLE || !opened) return -1;
    selected = 0;
    auth_sector = -1;
    if (!load_card(&card)) return 1;
    selected = 1;
    selected_snr = card.snr;
    *snr = card.snr;
    return 0;
}

short rf_load_key(int icdev, unsigned char mode, unsigned char secnr, unsigned char *key)
{
    if (icdev != HANDLE || !opened || mode >= 8 || secnr >= 16) return -1;
    memcpy(keys[mode][secnr], key, 6);
    key_loaded[mode][secnr] = 1;
    return 0;
}

short rf_authentication(int icdev, unsigned char mode, unsigned char secnr)
{
    struct card card;
    const unsigned char *trailer;
    auth_sector = -1;
    if (icdev != HANDLE || !opened || mode >= 8 || secnr >= 16) return -1;
    if (!selected || !load_card(&card) || card.snr != selected_snr) return 1;
    trailer = card.block[secnr * 4 + 3];
    if (!key_loaded[mode][secnr] || memcmp(keys[mode][secnr], mode < 4 ? trailer : trailer + 10, 6) != 0) return 4;
    auth_sector = secnr;
    return 0;
}

short rf_read(int icdev, unsigned char adr, unsigned char *data)
{
    struct card card;
    if (!card_for_block(icdev, adr, &card)) return 1;
    memcpy(data, card.block[adr], 16);
    return 0;
}

short rf_write(int icdev, unsigned char adr, unsigned char *data)
{
    struct card card;
    if (!card_for_block(icdev, adr, &card)) return 1;
    memcpy(card.block[adr], data, 16);
    return save_card(&card) ? 0 : 1;
}

short rf_read_hex(int icdev, unsigned char adr, char *data)
{
    struct card card;
    int i;
    if (!card_for_block(icdev, adr, &card)) return 1;
    for (i = 0; i < 16; i++) sprintf(data + 2 * i, "%02X", card.block[adr][i]);
    return 0;
}

short rf_write_hex(int icdev, unsigned char adr, char *data)
{
    struct card card;
    if (!data || strlen(data) != 32 || !card_for_block(icdev, adr, &card) || !from_hex(data, card.block[adr])) return 1;
    return save_card(&card) ? 0 : 1;
}

short rf_beep(int icdev, short msec)
{
    (void)msec;
    return icdev == HANDLE && opened ? 0 : -1;
}
