/*
 * Stand-in that lets Mono open a pseudo-terminal as a serial port. Here the device behind
 * /dev/ttyUSB0 is a console program joined to a PTY by socat, and Mono's serial helper
 * (libMonoPosixHelper, used by System.IO.Ports.SerialPort) fails on it: a PTY has no modem
 * lines, so the kernel answers the modem-line ioctls with ENOTTY and SerialPort.Open() throws
 * "Inappropriate ioctl for device". Built with gcc into libptyserial.so
 * (stubs/ptyserial/ptyserial.targets) and loaded with LD_PRELOAD, which only the program's
 * start and test commands set; the program itself knows nothing of it.
 *
 * It wraps ioctl() and, on PTY slaves only, answers as a USB-serial adapter would:
 *
 *   TIOCMGET            returns the modem lines of the descriptor: the outputs last set
 *                       (DTR and RTS on open, as Linux raises them) plus DSR, CTS and CD,
 *                       always reported present so that the line looks connected;
 *   TIOCMSET            sets the outputs (DTR, RTS, OUT1, OUT2, LOOP);
 *   TIOCMBIS, TIOCMBIC  set or clear some of the outputs.
 *
 * Mono 6.8 uses TIOCMGET and TIOCMSET (on open, for DtrEnable/RtsEnable, and TIOCMGET for
 * DsrHolding/CtsHolding/CDHolding); TIOCMBIS/TIOCMBIC are answered too, as they are the same
 * kind of call. Everything else Mono does on the port (TCGETS/TCSETS, FIONREAD, read, write,
 * close) works on a PTY unchanged. Those four return 0. Every other ioctl, and every ioctl
 * on a descriptor that is not a PTY slave (a character device with a Unix98 PTY slave major
 * number, 136-143), goes to the real ioctl unchanged. close() is wrapped only to forget the
 * lines of the descriptor, so that a port opened again starts as a fresh one.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <unistd.h>

/* Linux values (asm-generic/termios.h); glibc's headers leave these out. */
#ifndef TIOCM_OUT1
#define TIOCM_OUT1 0x2000
#endif
#ifndef TIOCM_OUT2
#define TIOCM_OUT2 0x4000
#endif
#ifndef TIOCM_LOOP
#define TIOCM_LOOP 0x8000
#endif

#define PTY_SLAVE_MAJOR_FIRST 136
#define PTY_SLAVE_MAJOR_LAST 143

#define OUTPUT_LINES (TIOCM_DTR | TIOCM_RTS | TIOCM_OUT1 | TIOCM_OUT2 | TIOCM_LOOP)
#define INPUT_LINES (TIOCM_DSR | TIOCM_CTS | TIOCM_CAR)
#define LINES_ON_OPEN (TIOCM_DTR | TIOCM_RTS)

/* Modem lines per descriptor; an entry counts only while its device matches (rdev != 0). */
#define MAX_FDS 65536
struct lines {
    dev_t rdev;
    int outputs;
};
static struct lines table[MAX_FDS];
static char table_lock;

typedef int (*ioctl_function)(int, unsigned long, ...);
typedef int (*close_function)(int);
static ioctl_function real_ioctl;
static close_function real_close;

static void lock(void)
{
    while (__atomic_test_and_set(&table_lock, __ATOMIC_ACQUIRE))
        ;
}

static void unlock(void)
{
    __atomic_clear(&table_lock, __ATOMIC_RELEASE);
}

/* The device number when fd is a PTY slave, else 0. */
static dev_t pty_slave(int fd)
{
    struct stat status;
    int saved_errno = errno;
    dev_t result = 0;

    if (fstat(fd, &status) == 0 && S_ISCHR(status.st_mode) &&
        major(status.st_rdev) >= PTY_SLAVE_MAJOR_FIRST &&
        major(status.st_rdev) <= PTY_SLAVE_MAJOR_LAST)
        result = status.st_rdev;
    errno = saved_errno;
    return result;
}

/* Answers one modem-line request on a PTY slave; returns 0, or -1 with errno. */
static int modem_lines(int fd, dev_t rdev, unsigned long request, int *argument)
{
    int outputs = LINES_ON_OPEN;
    struct lines *entry = fd < MAX_FDS ? &table[fd] : NULL;

    if (argument == NULL) {
        errno = EFAULT;
        return -1;
    }
    lock();
    if (entry != NULL && entry->rdev == rdev)
        outputs = entry->outputs;
    switch (request) {
    case TIOCMGET:
        *argument = outputs | INPUT_LINES;
        break;
    case TIOCMSET:
        outputs = *argument & OUTPUT_LINES;
        break;
    case TIOCMBIS:
        outputs |= *argument & OUTPUT_LINES;
        break;
    case TIOCMBIC:
        outputs &= ~(*argument & OUTPUT_LINES);
        break;
    }
    if (entry != NULL) {
        entry->rdev = rdev;
        entry->outputs = outputs;
    }
    unlock();
    return 0;
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list arguments;
    void *argument;
    dev_t rdev;

    va_start(arguments, request);
    argument = va_arg(arguments, void *);
    va_end(arguments);

    if (real_ioctl == NULL)
        real_ioctl = (ioctl_function)dlsym(RTLD_NEXT, "ioctl");
    switch (request) {
    case TIOCMGET:
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
        rdev = pty_slave(fd);
        if (rdev != 0)
            return modem_lines(fd, rdev, request, (int *)argument);
        break;
    }
    return real_ioctl(fd, request, argument);
}

int close(int fd)
{
    if (real_close == NULL)
        real_close = (close_function)dlsym(RTLD_NEXT, "close");
    if (fd >= 0 && fd < MAX_FDS && __atomic_load_n(&table[fd].rdev, __ATOMIC_RELAXED) != 0) {
        lock();
        table[fd].rdev = 0;
        unlock();
    }
    return real_close(fd);
}
