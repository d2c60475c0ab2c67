/*
 * Stand-in for mwrf32.dll, the M1 (Mifare Classic) card reader library that
 * Utility.Card.M1Card (003_Utility/src/Utility/Card/M1Card.cs) P/Invokes for
 * BLL.CardHelper (member cards).  Built by Pos.csproj into the output as
 * libmwrf32.so; Pos.dll.config maps "mwrf32.dll" to it.
 *
 * The reader is the folder named by POS_DEVICES (stubs/devices/device.h);
 * rf_init fails when it is unset.  The card on the reader is the file "card",
 * one "name=value" a line:
 *   snr=<serial number, decimal>            (no file or no snr: no card)
 *   key<sector>=<12 hex digits>             sector key, ffffffffffff if absent
 *   block<n>=<32 hex digits>                block data, zeros if absent
 * rf_write_hex writes its block into that file.  What the program sends
 * (init, load key, write, beep, exit) is appended to card.log.
 * Return values as the library's: 0 done, non-zero failed; rf_init a handle
 * (>= 0) or a negative number.
 */
#include <ctype.h>
#include <stdint.h>
#include <strings.h>
#include "../devices/device.h"

static int handle = -1;          /* the open reader */
static int handles;              /* handles given out */
static char keys[16][13];        /* loaded keys per sector */
static int authenticated = -1;   /* sector authenticated on the card */

/* the value of "name=" in the card file (malloc'd), NULL if absent or no card */
static char *card_value(const char *name)
{
    char *card = device_read("card");
    char *value = NULL;
    size_t n = strlen(name);
    for (char *line = card; line != NULL && *line != '\0' && value == NULL;) {
        char *next = strchr(line, '\n');
        if (next != NULL)
            *next++ = '\0';
        while (*line == ' ' || *line == '\t')
            line++;
        if (strncasecmp(line, name, n) == 0 && line[n] == '=') {
            char *v = line + n + 1, *e = v + strlen(v);
            while (e > v && isspace((unsigned char)e[-1]))
                *--e = '\0';
            value = strdup(v);
        }
        line = next;
    }
    free(card);
    return value;
}

/* set "name=value" in the card file, keeping the other lines */
static int card_set(const char *name, const char *value)
{
    char *card = device_read("card");
    if (card == NULL)
        return 0;
    size_t n = strlen(name);
    char *out = malloc(strlen(card) + n + strlen(value) + 4);
    size_t pos = 0;
    int done = 0;
    for (char *line = card; line != NULL && *line != '\0';) {
        char *next = strchr(line, '\n');
        if (next != NULL)
            *next++ = '\0';
        const char *p = line;
        while (*p == ' ' || *p == '\t')
            p++;
        if (strncasecmp(p, name, n) == 0 && p[n] == '=') {
            if (!done)
                pos += sprintf(out + pos, "%s=%s\n", name, value);
            done = 1;
        } else {
            pos += sprintf(out + pos, "%s\n", line);
        }
        line = next;
    }
    if (!done)
        pos += sprintf(out + pos, "%s=%s\n", name, value);
    out[pos] = '\0';
    int ok = device_write("card", out);
    free(out);
    free(card);
    return ok;
}

static int is_hex(const char *s, size_t len)
{
    if (s == NULL || strlen(s) != len)
        return 0;
    for (size_t i = 0; i < len; i++)
        if (!isxdigit((unsigned char)s[i]))
            return 0;
    return 1;
}

int rf_init(int16_t port, int baud)
{
    if (device_dir() == NULL)
        return -1;
    handle = handles++;
    authenticated = -1;
    device_log("card", "init %d %d", port, baud);
    return handle;
}

int16_t rf_exit(int icdev)
{
    if (icdev != handle || handle < 0)
        return 1;
    device_log("card", "exit");
    handle = -1;
    authenticated = -1;
    return 0;
}

int16_t rf_card(int icdev, unsigned char mode, uint32_t *snr)
{
    if (icdev != handle || handle < 0)
        return 1;
    char *value = card_value("snr");
    authenticated = -1;
    if (value == NULL || *value == '\0') {
        free(value);
        return 1;
    }
    *snr = (uint32_t)strtoul(value, NULL, 10);
    free(value);
    return 0;
}

int16_t rf_load_key_hex(int icdev, unsigned char mode, unsigned char secnr, const char *key)
{
    if (icdev != handle || handle < 0 || secnr >= 16 || !is_hex(key, 12))
        return 1;
    strcpy(keys[secnr], key);
    device_log("card", "load key %d %s", secnr, key);
    return 0;
}

int16_t rf_authentication(int icdev, unsigned char mode, unsigned char secnr)
{
    char name[16];
    if (icdev != handle || handle < 0 || secnr >= 16 || keys[secnr][0] == '\0')
        return 1;
    snprintf(name, sizeof name, "key%d", secnr);
    char *key = card_value(name);
    char *snr = card_value("snr");
    int ok = snr != NULL && strcasecmp(keys[secnr], key != NULL ? key : "ffffffffffff") == 0;
    free(key);
    free(snr);
    authenticated = ok ? secnr : -1;
    return ok ? 0 : 1;
}

int16_t rf_read_hex(int icdev, unsigned char adr, char *data)
{
    char name[16];
    if (icdev != handle || handle < 0 || authenticated < 0 || adr / 4 != authenticated)
        return 1;
    snprintf(name, sizeof name, "block%d", adr);
    char *block = card_value(name);
    strcpy(data, is_hex(block, 32) ? block : "00000000000000000000000000000000");
    free(block);
    return 0;
}

int16_t rf_write_hex(int icdev, unsigned char adr, const char *data)
{
    char name[16];
    if (icdev != handle || handle < 0 || authenticated < 0 || adr / 4 != authenticated || !is_hex(data, 32))
        return 1;
    snprintf(name, sizeof name, "block%d", adr);
    if (!card_set(name, data))
        return 1;
    device_log("card", "write %d %s", adr, data);
    return 0;
}

int16_t rf_beep(int icdev, uint16_t msec)
{
    if (icdev != handle || handle < 0)
        return 1;
    device_log("card", "beep %d", msec);
    return 0;
}
