/*
 * STAND-IN (test helper, not part of the program): ptyfix, an LD_PRELOAD library that lets
 * Mono's System.IO.Ports.SerialPort open a Linux pseudo-terminal (pty), e.g. a socat link such as
 * /dev/ttyUSB90, so that ConfigurationTool runs unchanged against stubs/device/device.py.
 *
 * Why: Mono's SerialPort.Open always calls ioctl(TIOCMGET) (to set DTR/RTS, even when both are
 * off). A pty has no modem-control lines and the kernel answers ENOTTY, so Open throws
 * "IOException: Inappropriate ioctl for device" (shared/notes/protocol.md §11.1).
 *
 * What it does: it wraps ioctl(). TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC are emulated ONLY when
 * the real call fails with ENOTTY or EINVAL on a file descriptor that is a tty (isatty). For each
 * such fd it keeps one modem-bits word: TIOCMGET returns it, TIOCMSET replaces it, TIOCMBIS sets
 * bits, TIOCMBIC clears bits. The word starts as CTS|DSR|CD (the "device" is present), with DTR
 * and RTS off. It is reset when the fd number is reused for another tty. Every other ioctl, and
 * every call on a real UART (where the real call succeeds), goes to the real ioctl untouched.
 *
 * Checked on this machine (Mono 6.8.0.105, Debian 12, socat 1.7.4.4) with strace, while a net48
 * console program opened a socat pty link, set DTR/RTS, BreakState, Handshake, StopBits and the
 * baud rates 9600..921600, wrote, read and closed: TCGETS/TCSETS (tcgetattr/tcsetattr), TCFLSH
 * (Discard*), FIONREAD (BytesToRead), TIOCOUTQ (BytesToWrite) and TCSBRK (BreakState) all succeed
 * on a pty and are not touched. TIOCGICOUNT, TIOCEXCL and TIOCMIWAIT are not called by Mono 6.8.
 * The only other failing call is TIOCGSERIAL, which Mono uses for non-standard baud rates (e.g.
 * 48000 from the program's menu). It fails on many real USB adapters too, so it is left failing.
 * Parity Even/Odd (and DataBits 6/7) can throw "Invalid argument" on a pty: TCSETS succeeds, but
 * the pty driver clears PARENB (and forces CS8), so the settings read back differ. No system call
 * fails, so this is left alone; the program never sets Parity or DataBits.
 *
 * Build (one line; or `make` / `make OUT=/tmp/libptyfix.so` with the Makefile beside this file):
 *   cc -shared -fPIC -O2 -Wall -o libptyfix.so ptyfix.c -ldl
 * Use:
 *   LD_PRELOAD=/path/to/libptyfix.so mono ConfigurationTool.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <termios.h>
#include <unistd.h>

#define MAX_FDS 4096

struct fd_state {
	int used;          /* 1 when bits is valid for rdev */
	dev_t rdev;        /* which tty the bits belong to, to notice a reused fd number */
	int bits;          /* TIOCM_* word */
};

static struct fd_state states[MAX_FDS];
static int lock_word;
static int (*real_ioctl)(int, unsigned long, void *);

static void lock(void) { while (__atomic_exchange_n(&lock_word, 1, __ATOMIC_ACQUIRE)) { } }
static void unlock(void) { __atomic_store_n(&lock_word, 0, __ATOMIC_RELEASE); }

/* Emulates one modem-line request on fd; returns 0, or -1 with errno set. */
static int emulate_modem(int fd, unsigned long req, void *arg)
{
	struct stat st;
	int *p = (int *)arg;
	if (fd < 0 || fd >= MAX_FDS || arg == NULL) {
		errno = (arg == NULL) ? EFAULT : ENOTTY;
		return -1;
	}
	if (fstat(fd, &st) != 0)
		return -1;
	lock();
	struct fd_state *s = &states[fd];
	if (!s->used || s->rdev != st.st_rdev) {
		s->used = 1;
		s->rdev = st.st_rdev;
		s->bits = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
	}
	switch (req) {
	case TIOCMGET: *p = s->bits; break;
	case TIOCMSET: s->bits = *p; break;
	case TIOCMBIS: s->bits |= *p; break;
	case TIOCMBIC: s->bits &= ~*p; break;
	}
	unlock();
	return 0;
}

int ioctl(int fd, unsigned long req, ...)
{
	va_list ap;
	void *arg;
	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (real_ioctl == NULL) {
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
		if (real_ioctl == NULL) {
			errno = ENOSYS;
			return -1;
		}
	}

	int rc = real_ioctl(fd, req, arg);
	if (rc != -1)
		return rc;

	int err = errno;
	if (err != ENOTTY && err != EINVAL)
		return rc;

	switch (req) {
	case TIOCMGET:
	case TIOCMSET:
	case TIOCMBIS:
	case TIOCMBIC:
		if (!isatty(fd)) {
			errno = err;
			return rc;
		}
		return emulate_modem(fd, req, arg);
	}
	errno = err;
	return rc;
}
