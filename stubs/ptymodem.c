/* Stand-in fix, not project code: Mono's SerialPort.Open() sets the modem lines (DTR/RTS) with
 * ioctls that a pseudo-terminal refuses with ENOTTY. Loaded with LD_PRELOAD, this lets those four
 * calls succeed where, and only where, the real call failed with ENOTTY, so that the stand-in
 * module on a pseudo-terminal can be opened like a real serial port. TIOCMGET then reports 0. */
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
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
