/* Stand-in for the modem lines of a real serial port, which a pseudo-terminal lacks.
 * Mono's SerialPort.Open() reads them with ioctl(TIOCMGET) and fails with "Inappropriate ioctl
 * for device" on a pseudo-terminal. Loaded with LD_PRELOAD, this answers that call on a terminal
 * without modem lines with "no line set"; every other call goes to the real ioctl.
 * Built by stubs/serial-env.sh. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	void *arg;
	int result;

	va_start(args, request);
	arg = va_arg(args, void *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, arg);
	if (result == -1 && request == TIOCMGET && (errno == ENOTTY || errno == EINVAL) && isatty(fd)) {
		*(int *)arg = 0;
		return 0;
	}
	return result;
}
