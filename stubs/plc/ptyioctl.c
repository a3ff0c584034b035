/* Stand-in helper for the controller stand-in (stubs/plc): loaded with LD_PRELOAD into mono so
 * that System.IO.Ports.SerialPort can open a pseudo-terminal. Mono sets the modem-control lines
 * (TIOCMBIS/TIOCMBIC/TIOCMGET/TIOCMSET), which a pty refuses with ENOTTY; on a terminal that
 * refuses them, these calls succeed here and act on one remembered set of lines. A pty can't keep
 * the parity bits either, and tcsetattr refuses a change that asked only for them (a second open
 * of the port): on a pty it is retried here without them.
 * Build: mkdir -p stubs/plc/bin && gcc -shared -fPIC -o stubs/plc/bin/ptyioctl.so stubs/plc/ptyioctl.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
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

int tcsetattr(int fd, int actions, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int r = real_tcsetattr(fd, actions, t), refused = errno;
    const char *name;
    if (r == -1 && refused == EINVAL && (name = ttyname(fd)) && strncmp(name, "/dev/pts/", 9) == 0) {
        struct termios plain = *t;
        plain.c_cflag &= ~(PARENB | PARODD);
        return real_tcsetattr(fd, actions, &plain);
    }
    errno = refused;
    return r;
}
