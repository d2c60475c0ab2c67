/*
 * Stand-in for the Windows kernel32.dll profile (ini file) functions that
 * DAL.IniUtils (005_v2vue/src/DAL/IniUtils.cs) P/Invokes: Setting.ini
 * is read (BaseDAL._IsDemo, IniUtils.GetValue) and written (IniUtils.SetValue)
 * through them under Mono; and for LCMapStringW (Utility.LangUtil, below).
 * Built by Pos.csproj into the output as libkernel32.so; Pos.dll.config maps
 * "kernel32" to it.
 *
 * Exported: GetPrivateProfileString, WritePrivateProfileString (returning a
 * 64-bit value, as IniUtils declares it).  Strings arrive as UTF-8 (Mono
 * marshals the ANSI char* that way); sizes are in bytes.  Behaviour as the
 * Windows API: sections and keys compared without case, ';' starts a comment
 * line, values trimmed and one pair of enclosing quotes removed, default
 * (trailing blanks removed) when the key is missing, return value = characters
 * copied without the terminating null, nSize - 1 when a value is cut; with a
 * NULL section (or key) the section (or key) names are copied, each
 * null-terminated, ending with a second null (nSize - 2 when cut).  Writing
 * sets key=value in its section (added at the end of the section, or a new
 * section at the end of the file, the file created if missing), a NULL value
 * deletes the key, a NULL key the whole section; other lines are kept.
 *
 * LCMapStringW, for Utility.LangUtil.ToSimplified (LCMAP_SIMPLIFIED_CHINESE,
 * which Messages uses to compare a language pack's keys with the texts it
 * collects): UTF-16 in and out, as Windows.  Windows maps traditional Chinese
 * characters to simplified ones; this stand-in has no such table and copies
 * the text unchanged (the packs' keys are the program's own simplified texts),
 * whatever the locale and flags.  cchSrc -1: up to and with the terminating
 * null; cchDest 0: returns the length needed; 0 when dest is too small.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (f == NULL)
        return NULL;
    size_t cap = 4096, len = 0, n;
    char *buf = malloc(cap + 1);
    while (buf != NULL && (n = fread(buf + len, 1, cap - len, f)) > 0) {
        len += n;
        if (len == cap) {
            cap *= 2;
            buf = realloc(buf, cap + 1);
        }
    }
    fclose(f);
    if (buf != NULL)
        buf[len] = '\0';
    return buf;
}

static char *trim(char *s)
{
    while (*s == ' ' || *s == '\t')
        s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        e--;
    *e = '\0';
    return s;
}

/* copy one string, cut at a UTF-8 character boundary; returns bytes copied */
static size_t copy_cut(char *dst, const char *src, size_t room)
{
    size_t n = strlen(src);
    if (n > room) {
        n = room;
        while (n > 0 && ((unsigned char)src[n] & 0xC0) == 0x80)
            n--;
    }
    memcpy(dst, src, n);
    return n;
}

/* list of names: "a\0b\0\0"; returns length without the final null */
static int copy_list(char *out, int size, char **names, int count)
{
    if (size < 2) {
        if (size == 1)
            out[0] = '\0';
        return 0;
    }
    size_t pos = 0, room = (size_t)size - 2;
    for (int i = 0; i < count; i++) {
        size_t n = strlen(names[i]);
        if (pos + n + 1 > room + 1) {
            pos += copy_cut(out + pos, names[i], room - pos);
            out[pos] = '\0';
            out[pos + 1] = '\0';
            return size - 2;
        }
        memcpy(out + pos, names[i], n + 1);
        pos += n + 1;
    }
    out[pos] = '\0';
    return pos == 0 ? 0 : (int)pos;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *out, int size, const char *file)
{
    if (out == NULL || size <= 0)
        return 0;
    char *text = file != NULL ? read_file(file) : NULL;
    char *names[1024];
    int count = 0;
    const char *found = NULL;
    int in_section = 0;

    if (text != NULL) {
        char *p = text;
        if ((unsigned char)p[0] == 0xEF && (unsigned char)p[1] == 0xBB && (unsigned char)p[2] == 0xBF)
            p += 3;
        while (p != NULL && *p != '\0' && found == NULL) {
            char *next = strchr(p, '\n');
            if (next != NULL)
                *next++ = '\0';
            char *line = trim(p);
            p = next;
            if (*line == ';' || *line == '\0')
                continue;
            if (*line == '[') {
                char *end = strchr(line, ']');
                if (end == NULL)
                    continue;
                *end = '\0';
                char *name = trim(line + 1);
                if (section == NULL) {
                    if (count < 1024)
                        names[count++] = name;
                } else {
                    in_section = strcasecmp(name, section) == 0;
                }
                continue;
            }
            if (section == NULL || !in_section)
                continue;
            char *eq = strchr(line, '=');
            if (eq == NULL)
                continue;
            *eq = '\0';
            char *name = trim(line);
            char *value = trim(eq + 1);
            if (key == NULL) {
                if (count < 1024)
                    names[count++] = name;
            } else if (strcasecmp(name, key) == 0) {
                size_t n = strlen(value);
                if (n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0]) {
                    value[n - 1] = '\0';
                    value++;
                }
                found = value;
            }
        }
    }

    int result;
    if (section == NULL || key == NULL) {
        result = copy_list(out, size, names, count);
    } else {
        char *value;
        char *def_copy = NULL;
        if (found != NULL) {
            value = (char *)found;
        } else {
            def_copy = strdup(def != NULL ? def : "");
            size_t n = strlen(def_copy);
            while (n > 0 && def_copy[n - 1] == ' ')
                def_copy[--n] = '\0';
            value = def_copy;
        }
        size_t n = strlen(value);
        if (n > (size_t)size - 1) {
            out[copy_cut(out, value, (size_t)size - 1)] = '\0';
            result = size - 1;
        } else {
            memcpy(out, value, n + 1);
            result = (int)n;
        }
        free(def_copy);
    }
    free(text);
    return result;
}

static int is_section(const char *line, const char *section)
{
    while (*line == ' ' || *line == '\t')
        line++;
    if (*line != '[')
        return 0;
    const char *end = strchr(line, ']');
    if (end == NULL)
        return 0;
    if (section == NULL)
        return 1;
    line++;
    while (line < end && (*line == ' ' || *line == '\t'))
        line++;
    while (end > line && (end[-1] == ' ' || end[-1] == '\t'))
        end--;
    return (size_t)(end - line) == strlen(section) && strncasecmp(line, section, end - line) == 0;
}

static int is_key(const char *line, const char *key)
{
    while (*line == ' ' || *line == '\t')
        line++;
    const char *eq = strchr(line, '=');
    if (*line == ';' || *line == '[' || eq == NULL)
        return 0;
    const char *end = eq;
    while (end > line && (end[-1] == ' ' || end[-1] == '\t'))
        end--;
    return (size_t)(end - line) == strlen(key) && strncasecmp(line, key, end - line) == 0;
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    if (section == NULL || file == NULL)
        return 0;
    char *text = read_file(file);
    if (text == NULL)
        text = strdup("");
    const char *eol = (text[0] == '\0' || strstr(text, "\r\n") != NULL) ? "\r\n" : "\n";

    /* lines without their ends */
    size_t count = 0, cap = 64;
    char **lines = malloc(cap * sizeof(char *));
    char *p = text;
    while (*p != '\0') {
        char *next = strchr(p, '\n');
        if (next != NULL)
            *next++ = '\0';
        size_t n = strlen(p);
        if (n > 0 && p[n - 1] == '\r')
            p[n - 1] = '\0';
        if (count == cap)
            lines = realloc(lines, (cap *= 2) * sizeof(char *));
        lines[count++] = p;
        p = next != NULL ? next : p + n;
    }

    size_t start = count, end = count, found = count;
    for (size_t i = 0; i < count; i++) {
        if (is_section(lines[i], section)) {
            start = i;
            for (end = i + 1; end < count && !is_section(lines[end], NULL); end++)
                if (key != NULL && found == count && is_key(lines[end], key))
                    found = end;
            break;
        }
    }

    char *entry = NULL;
    if (key != NULL && value != NULL) {
        entry = malloc(strlen(key) + strlen(value) + 2);
        sprintf(entry, "%s=%s", key, value);
    }
    char *header = malloc(strlen(section) + 3);
    sprintf(header, "[%s]", section);

    FILE *f = fopen(file, "wb");
    if (f == NULL) {
        free(entry);
        free(header);
        free(lines);
        free(text);
        return 0;
    }
    /* where a new key goes: after the last non-empty line of the section */
    size_t insert = end;
    while (insert > start + 1 && lines[insert - 1][0] == '\0')
        insert--;
    for (size_t i = 0; i < count; i++) {
        if (start < count && key == NULL && i >= start && i < end)
            continue;                           /* section deleted */
        if (i == found) {
            if (entry != NULL)
                fprintf(f, "%s%s", entry, eol);  /* key replaced */
            continue;                           /* or deleted */
        }
        if (start < count && found == count && entry != NULL && i == insert)
            fprintf(f, "%s%s", entry, eol);
        fprintf(f, "%s%s", lines[i], eol);
    }
    if (start < count && found == count && entry != NULL && insert == count)
        fprintf(f, "%s%s", entry, eol);
    if (start == count && entry != NULL)
        fprintf(f, "%s%s%s%s", header, eol, entry, eol);
    int ok = fclose(f) == 0;

    free(entry);
    free(header);
    free(lines);
    free(text);
    return ok ? 1 : 0;
}

int LCMapStringW(int locale, int flags, const uint16_t *src, int src_len, uint16_t *dest, int dest_len)
{
    (void)locale;
    (void)flags;
    if (src == NULL || src_len == 0 || dest_len < 0)
        return 0;
    if (src_len < 0)
        for (src_len = 0; src[src_len++] != 0;)
            ;
    if (dest_len == 0)
        return src_len;
    if (dest == NULL || dest_len < src_len)
        return 0;
    memcpy(dest, src, (size_t)src_len * sizeof(uint16_t));
    return src_len;
}
