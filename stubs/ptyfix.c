/* Pseudo-terminal fix for Mono's SerialPort (LD_PRELOAD library, built beside the exe).
 *
 * The scanner stand-in (scanner.c) is a pseudo-terminal, which has no modem lines: Mono's
 * SerialPort sets DTR and RTS on open, the ioctls TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail
 * with ENOTTY and the open throws. This wrapper lets those four succeed (no lines set) when the
 * device has none; every other ioctl, and these on a real serial port, go to libc unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
