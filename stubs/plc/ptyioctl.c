/* Stand-in helper for the controller stand-in (stubs/plc): loaded with LD_PRELOAD into mono so
 * that System.IO.Ports.SerialPort can open a pseudo-terminal. Mono sets the modem-control lines
 * (TIOCMBIS/TIOCMBIC/TIOCMGET/TIOCMSET), which a pty refuses with ENOTTY; on a terminal that
 * refuses them, these calls succeed here and act on one remembered set of lines.
 * Build: mkdir -p stubs/plc/bin && gcc -shared -fPIC -o stubs/plc/bin/ptyioctl.so stubs/plc/ptyioctl.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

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
    if (r == -1 && errno == ENOTTY && isatty(fd)) {
        int *bits = (int *)arg;
        switch (request) {
        case TIOCMBIS: lines |= *bits; return 0;
        case TIOCMBIC: lines &= ~*bits; return 0;
        case TIOCMSET: lines = *bits; return 0;
        case TIOCMGET: *bits = lines; return 0;
        }
        errno = ENOTTY;
    }
    return r;
}
