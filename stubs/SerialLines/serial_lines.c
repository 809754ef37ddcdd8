/*
 * Stand-in for the modem control lines (DTR, RTS, CTS, DSR...) of a serial port, for ports that
 * are pseudo terminals (the socat ports joined to the hub device stand-in). A pty has no such
 * lines and refuses their ioctls, so Mono's SerialPort.Open fails on it; loaded with LD_PRELOAD,
 * this keeps the lines of each such port in memory instead:
 *   LD_PRELOAD=/path/libserial_lines.so mono program.exe
 * Built by stubs/HubDevice/HubDevice.csproj into bin/libserial_lines.so; test.sh preloads it for the tests.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY && fd >= 0 && fd < 1024 && arg)
    {
        int *bits = (int *)arg;
        switch (request)
        {
            case TIOCMGET: *bits = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD; return 0;
            case TIOCMSET: lines[fd] = *bits; return 0;
            case TIOCMBIS: lines[fd] |= *bits; return 0;
            case TIOCMBIC: lines[fd] &= ~*bits; return 0;
        }
    }
    return r;
}
