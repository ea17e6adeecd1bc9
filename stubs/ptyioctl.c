/* Stand-in for a USB serial driver's modem lines, loaded with LD_PRELOAD under Mono on Linux.
 * Mono's SerialPort reads and sets RTS/DTR with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty
 * refuses ("Inappropriate ioctl for device"). On a pty slave (majors 136-143) those four succeed:
 * the lines the program sets are kept, and CTS, DSR and CD read as up. Every other ioctl, and
 * these four on any other file, go to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines = TIOCM_RTS | TIOCM_DTR;

static int is_pty(int fd)
{
    struct stat st;
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd)) {
        int *bits = arg;
        if (request == TIOCMGET) *bits = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        else if (request == TIOCMSET) lines = *bits;
        else if (request == TIOCMBIS) lines |= *bits;
        else lines &= ~*bits;
        return 0;
    }
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, request, arg);
}
