/* Part of the unit stand-in (stubs/), not of the program: preloaded into Mono so that its
 * SerialPort can open the stand-in's pseudo-terminal. Mono sets DTR and RTS with modem-control
 * ioctls, which a pseudo-terminal refuses ("Inappropriate ioctl for device"); on a
 * pseudo-terminal this answers them with success and no lines set. DiscardOutBuffer is
 * tcflush(TCOFLUSH): a serial line has sent its bytes when the write returns, but a
 * pseudo-terminal still holds what the stand-in has not read, so on a pseudo-terminal this
 * answers it with success and flushes nothing. Every other call is the real ioctl or tcflush.
 *   gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int is_pty(int fd)
{
    char name[64];

    return ttyname_r(fd, name, sizeof name) == 0 && strncmp(name, "/dev/pts/", 9) == 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int saved;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        saved = errno;
        if (is_pty(fd)) {
            if (request == TIOCMGET)
                *(int *)arg = 0;
            return 0;
        }
        errno = saved;
    }
    return result;
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);

    if (queue == TCOFLUSH && is_pty(fd))
        return 0;
    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    return real_tcflush(fd, queue);
}
