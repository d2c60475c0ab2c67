/*
 * Stand-in for Mono's MONO_IOMAP, which Mono 6 no longer has: Windows path
 * separators in the file names the program builds.  The code names its own
 * files the Windows way (BaseDirectory + "Log\\", "wav\\<name>.wav",
 * "Files\\<lang>.xlsx", "CustomLayout\\<name>.json", ...); on Linux a backslash
 * is an ordinary character, so such a path names a file beside the folder
 * instead of in it (FrmMain.UploadLog finds no Log folder and quits, no voice
 * is found).
 *
 * Loaded ahead of libc with LD_PRELOAD (the README's start command does it),
 * each file-system call that Mono's runtime and its System.Native make with a
 * path is passed on to libc's with every backslash in the path made a slash,
 * as MONO_IOMAP did.  Built by Pos.csproj into the output as libiomap.so (no
 * <dllmap>: it is preloaded, not P/Invoked).
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statfs.h>
#include <sys/statvfs.h>
#include <sys/time.h>
#include <unistd.h>
#include <utime.h>

/* path with every backslash made a slash, in buf; path itself where it has none */
static const char *unix_path(const char *path, char *buf)
{
    if (path == NULL || strchr(path, '\\') == NULL || strlen(path) >= PATH_MAX)
        return path;
    char *p = buf;
    for (; *path; path++)
        *p++ = *path == '\\' ? '/' : *path;
    *p = '\0';
    return buf;
}

#define REAL(name) \
    static __typeof__(name) *real; \
    if (real == NULL) \
        real = (__typeof__(name) *)dlsym(RTLD_NEXT, #name)

/* a call with one path (the first parameter, named path) */
#define ONE_PATH(ret, name, params, args) \
    ret name params \
    { \
        char buf[PATH_MAX]; \
        REAL(name); \
        path = unix_path(path, buf); \
        return real args; \
    }

/* a call with two paths (from, to) */
#define TWO_PATHS(name) \
    int name(const char *from, const char *to) \
    { \
        char buf1[PATH_MAX], buf2[PATH_MAX]; \
        REAL(name); \
        return real(unix_path(from, buf1), unix_path(to, buf2)); \
    }

ONE_PATH(int, access, (const char *path, int mode), (path, mode))
ONE_PATH(int, chdir, (const char *path), (path))
ONE_PATH(int, chmod, (const char *path, mode_t mode), (path, mode))
ONE_PATH(FILE *, fopen, (const char *path, const char *mode), (path, mode))
ONE_PATH(int, lstat, (const char *path, struct stat *st), (path, st))
ONE_PATH(int, mkdir, (const char *path, mode_t mode), (path, mode))
ONE_PATH(DIR *, opendir, (const char *path), (path))
ONE_PATH(ssize_t, readlink, (const char *path, char *out, size_t size), (path, out, size))
ONE_PATH(char *, realpath, (const char *path, char *resolved), (path, resolved))
ONE_PATH(int, rmdir, (const char *path), (path))
ONE_PATH(int, stat, (const char *path, struct stat *st), (path, st))
ONE_PATH(int, statfs, (const char *path, struct statfs *st), (path, st))
ONE_PATH(int, statvfs, (const char *path, struct statvfs *st), (path, st))
ONE_PATH(int, unlink, (const char *path), (path))
ONE_PATH(int, utime, (const char *path, const struct utimbuf *times), (path, times))
ONE_PATH(int, utimes, (const char *path, const struct timeval times[2]), (path, times))
TWO_PATHS(link)
TWO_PATHS(rename)
TWO_PATHS(symlink)

int open(const char *path, int flags, ...)
{
    char buf[PATH_MAX];
    mode_t mode = 0;
    REAL(open);
    if (flags & (O_CREAT | O_TMPFILE)) {
        va_list ap;
        va_start(ap, flags);
        mode = va_arg(ap, mode_t);
        va_end(ap);
    }
    return real(unix_path(path, buf), flags, mode);
}
