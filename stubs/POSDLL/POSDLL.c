/*
 * Stand-in for POSDLL.dll, the receipt printer's port library that
 * BLL.Hardware (004_BLL/src/BLL/Hardware.cs) declares for the cash drawer
 * (POS_Open, POS_KickOutDrawer, POS_StartDoc, POS_EndDoc, POS_Close).  Built
 * by Pos.csproj into the output as libPOSDLL.so; Pos.dll.config maps
 * "POSDLL.dll" to it.
 *
 * POS_Open opens the port named, a path here (a serial device, the end of a
 * socat pseudo-terminal pair, an existing file), for writing; a terminal is
 * set to the baud, data bits, stop bits (2 = two, else one) and parity
 * (1 odd, 2 even, else none) given.  It returns the port's handle or -1.
 * POS_KickOutDrawer writes the drawer kick ESC p m t1 t2 to the port and,
 * where POS_DEVICES names the devices' folder (stubs/devices/device.h),
 * appends "27,112,m,t1,t2 <port>" to drawer.log.  POS_StartDoc/POS_EndDoc
 * answer whether a port is open.  The int results are 0 when done, -1 when
 * not.
 */
#include <fcntl.h>
#include <termios.h>
#include <unistd.h>
#include "../devices/device.h"

static int port = -1;
static char port_name[4096];

static speed_t speed(int baud)
{
    switch (baud) {
    case 1200: return B1200;
    case 2400: return B2400;
    case 4800: return B4800;
    case 19200: return B19200;
    case 38400: return B38400;
    case 57600: return B57600;
    case 115200: return B115200;
    default: return B9600;
    }
}

int POS_Open(char **name, int baud, int databits, int stopbits, int parity, int param)
{
    if (name == NULL || *name == NULL || **name == '\0')
        return -1;
    if (port >= 0)
        close(port);
    port = open(*name, O_WRONLY | O_NOCTTY | O_APPEND);
    if (port < 0)
        return -1;
    snprintf(port_name, sizeof port_name, "%s", *name);
    struct termios t;
    if (isatty(port) && tcgetattr(port, &t) == 0) {
        cfmakeraw(&t);
        cfsetispeed(&t, speed(baud));
        cfsetospeed(&t, speed(baud));
        t.c_cflag &= ~(CSIZE | CSTOPB | PARENB | PARODD);
        t.c_cflag |= databits == 7 ? CS7 : CS8;
        if (stopbits == 2)
            t.c_cflag |= CSTOPB;
        if (parity == 1)
            t.c_cflag |= PARENB | PARODD;
        else if (parity == 2)
            t.c_cflag |= PARENB;
        tcsetattr(port, TCSANOW, &t);
    }
    return port;
}

int POS_Close(void)
{
    if (port < 0)
        return -1;
    close(port);
    port = -1;
    return 0;
}

int POS_KickOutDrawer(int m, int t1, int t2)
{
    unsigned char kick[5] = { 27, 112, (unsigned char)m, (unsigned char)t1, (unsigned char)t2 };
    if (port < 0 || write(port, kick, sizeof kick) != (ssize_t)sizeof kick)
        return -1;
    device_log("drawer", "27,112,%d,%d,%d %s", m, t1, t2, port_name);
    return 0;
}

int POS_StartDoc(void)
{
    return port >= 0;
}

int POS_EndDoc(void)
{
    return port >= 0;
}
