/* Stand-in for Windows' setupapi.dll: SetupCopyOEMInf copies the INF into $WINDIR/INF.
   On failure errno holds the Win32 code, which Mono hands to Marshal.GetLastWin32Error. */
#include <errno.h>
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

int SetupCopyOEMInfA(const char *source)
{
	char path[4096], dest[4096], buf[4096], *p;
	int in, out, n;

	snprintf(path, sizeof path, "%s", source);
	for (p = path; *p; p++)
		if (*p == '\\')
			*p = '/';
	p = strrchr(path, '/');
	snprintf(dest, sizeof dest, "%s/INF/%s", getenv("WINDIR"), p ? p + 1 : path);
	if ((in = open(path, O_RDONLY)) < 0)
		return errno = 2, 0;	/* ERROR_FILE_NOT_FOUND */
	if ((out = open(dest, O_WRONLY | O_CREAT | O_EXCL, 0644)) < 0) {
		n = errno == EEXIST ? 80 : 3;	/* ERROR_FILE_EXISTS, ERROR_PATH_NOT_FOUND */
		close(in);
		return errno = n, 0;
	}
	while ((n = read(in, buf, sizeof buf)) > 0)
		write(out, buf, n);
	close(in);
	close(out);
	return 1;
}
