/*
 * Stand-in for the modem-control lines (RTS, DTR, CTS, ...) of a serial port
 * where the port is a pseudo-terminal: the end of the socat pseudo-terminal
 * pair that a test or a try puts in place of a serial device (customer
 * display, scale).  Mono's System.IO.Ports.SerialPort sets RTS (and DTR) when
 * it opens a port, and Linux pseudo-terminals have no such lines: the ioctl
 * fails with ENOTTY and Open throws "Inappropriate ioctl for device".
 *
 * Loaded ahead of libc with LD_PRELOAD (the tests' run settings do it, see
 * tests/Pos.Tests.csproj; a try starts the program with it), this ioctl
 * passes every call on to libc's, and only where a terminal refuses
 * TIOCMGET, TIOCMSET, TIOCMBIS or TIOCMBIC (ENOTTY: no modem lines) it keeps
 * the port's lines itself: what was set is what TIOCMGET answers.  Built by
 * Pos.csproj into the output as libptyserial.so (no <dllmap>: it is
 * preloaded, not P/Invoked).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define PORTS 4096

static int lines[PORTS];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (real == NULL)
        real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    int error = errno;
    if (result != -1 || error != ENOTTY || fd < 0 || fd >= PORTS || arg == NULL || !isatty(fd)) {
        errno = error;
        return result;
    }
    int *bits = (int *)arg;
    switch (request) {
    case TIOCMGET:
        *bits = lines[fd];
        break;
    case TIOCMSET:
        lines[fd] = *bits;
        break;
    case TIOCMBIS:
        lines[fd] |= *bits;
        break;
    case TIOCMBIC:
        lines[fd] &= ~*bits;
        break;
    default:
        errno = error;
        return result;
    }
    errno = 0;
    return 0;
}
