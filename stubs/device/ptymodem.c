/* Stand-in helper for the module on the serial line (see at_device.py): an LD_PRELOAD library
   that lets Mono's SerialPort use a pseudo-terminal as a serial port.
   A pseudo-terminal has no modem lines: TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail with ENOTTY and
   Mono's SerialPort.Open throws; nor serial settings (TIOCGSERIAL/TIOCSSERIAL, which Mono uses
   for baud rates without a Bxxx constant). Where the real ioctl fails so, the lines and settings
   of each descriptor are kept here and the call succeeds. A pseudo-terminal also keeps only 8
   data bits without parity, so glibc's tcsetattr reports EINVAL for other data bits or parity;
   on a pseudo-terminal that is taken as success, the rest of the settings being applied.
   Build: gcc -shared -fPIC -o stubs/device/libptymodem.so stubs/device/ptymodem.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <linux/serial.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int lines[4096];
static struct serial_struct ser[4096];

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    int *arg = va_arg(ap, int *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r != -1 || errno != ENOTTY || fd < 0 || fd >= 4096)
        return r;
    switch (req) {
    case TIOCMGET: *arg = lines[fd]; return 0;
    case TIOCMSET: lines[fd] = *arg; return 0;
    case TIOCMBIS: lines[fd] |= *arg; return 0;
    case TIOCMBIC: lines[fd] &= ~*arg; return 0;
    case TIOCGSERIAL: memcpy(arg, &ser[fd], sizeof ser[fd]); return 0;
    case TIOCSSERIAL: memcpy(&ser[fd], arg, sizeof ser[fd]); return 0;
    }
    return r;
}

int tcsetattr(int fd, int act, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    struct stat st;
    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int r = real(fd, act, t);
    /* 136..143: major numbers of pseudo-terminal slaves */
    if (r == -1 && errno == EINVAL && fstat(fd, &st) == 0 && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
        return 0;
    return r;
}
