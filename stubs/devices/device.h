/*
 * Shared by the device stand-ins (cash drawer, scales, card reader): the
 * devices' state lives in the folder named by the environment variable
 * POS_DEVICES.  A test or a try puts there what lies on a device (the file
 * "scale": the weight in kg; the file "card": the card on the reader), and
 * each stand-in appends what the program sent it to "<device>.log", one line
 * a call.  With POS_DEVICES unset (or not a folder) no device is connected.
 * Included by each stand-in's .c file (each is built alone).
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

/* the devices' folder, or NULL when no device is connected */
static inline const char *device_dir(void)
{
    const char *dir = getenv("POS_DEVICES");
    struct stat st;
    if (dir == NULL || *dir == '\0' || stat(dir, &st) != 0 || !S_ISDIR(st.st_mode))
        return NULL;
    return dir;
}

static inline int device_path(char *buf, size_t size, const char *name)
{
    const char *dir = device_dir();
    if (dir == NULL)
        return 0;
    return snprintf(buf, size, "%s/%s", dir, name) < (int)size;
}

/* append one line to <device>.log; 0 when no device is connected */
static inline int device_log(const char *device, const char *fmt, ...)
{
    char name[256], path[4096];
    snprintf(name, sizeof name, "%s.log", device);
    if (!device_path(path, sizeof path, name))
        return 0;
    FILE *f = fopen(path, "a");
    if (f == NULL)
        return 0;
    va_list ap;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
    return 1;
}

/* the contents of a state file without trailing blanks (malloc'd), NULL if missing */
static inline char *device_read(const char *name)
{
    char path[4096];
    if (!device_path(path, sizeof path, name))
        return NULL;
    FILE *f = fopen(path, "rb");
    if (f == NULL)
        return NULL;
    size_t cap = 256, len = 0, n;
    char *buf = malloc(cap + 1);
    while (buf != NULL && (n = fread(buf + len, 1, cap - len, f)) > 0) {
        len += n;
        if (len == cap) {
            cap *= 2;
            buf = realloc(buf, cap + 1);
        }
    }
    fclose(f);
    if (buf == NULL)
        return NULL;
    while (len > 0 && (buf[len - 1] == '\n' || buf[len - 1] == '\r' || buf[len - 1] == ' ' || buf[len - 1] == '\t'))
        len--;
    buf[len] = '\0';
    return buf;
}

/* replace a state file's contents */
static inline int device_write(const char *name, const char *text)
{
    char path[4096], tmp[4200];
    if (!device_path(path, sizeof path, name))
        return 0;
    snprintf(tmp, sizeof tmp, "%s.new", path);
    FILE *f = fopen(tmp, "wb");
    if (f == NULL)
        return 0;
    fputs(text, f);
    if (fclose(f) != 0)
        return 0;
    return rename(tmp, path) == 0;
}

/*
 * What lies on the scale: the file "scale" holds the weight in kg ("1.05",
 * "-0.2"); a missing or empty file is an empty scale.  The weight is kept in
 * grams.  Returns 0 when no scale is connected (POS_DEVICES unset).  Numbers
 * are read and written with a '.', whatever the C locale.
 */
static inline int device_weight(long long *grams)
{
    if (device_dir() == NULL)
        return 0;
    char *text = device_read("scale");
    long long whole = 0, frac = 0;
    int sign = 1, digits = 0;
    const char *p = text != NULL ? text : "";
    while (*p == ' ' || *p == '\t')
        p++;
    if (*p == '-' || *p == '+')
        sign = *p++ == '-' ? -1 : 1;
    while (*p >= '0' && *p <= '9')
        whole = whole * 10 + (*p++ - '0');
    if (*p == '.' || *p == ',') {
        p++;
        while (*p >= '0' && *p <= '9') {
            if (digits < 3) {
                frac = frac * 10 + (*p - '0');
                digits++;
            }
            p++;
        }
    }
    while (digits++ < 3)
        frac *= 10;
    free(text);
    *grams = sign * (whole * 1000 + frac);
    return 1;
}

/* grams as kg with three decimals ("1.050", "-0.200"); width pads with leading zeros */
static inline void format_kg(char *buf, size_t size, long long grams, int width)
{
    long long a = grams < 0 ? -grams : grams;
    char digits[64];
    snprintf(digits, sizeof digits, "%lld.%03lld", a / 1000, a % 1000);
    int pad = width - (int)strlen(digits) - (grams < 0 ? 1 : 0);
    size_t pos = 0;
    if (grams < 0 && pos + 1 < size)
        buf[pos++] = '-';
    while (pad-- > 0 && pos + 1 < size)
        buf[pos++] = '0';
    snprintf(buf + pos, size - pos, "%s", digits);
}
