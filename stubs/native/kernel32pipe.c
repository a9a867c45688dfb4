/* Stand-in for the kernel32 calls with which a named-pipe client opens, reads, writes and closes a
 * pipe that another program created (026 TwDsUi's PipeClient: CreateFile, ReadFile, WriteFile,
 * CloseHandle, GetLastError), which Mono lacks on Linux. A pipe path \\.\pipe\NAME is the Unix
 * socket that a Mono/.NET NamedPipeServerStream named NAME listens on ($TMPDIR/CoreFxPipe_NAME);
 * any other path is opened as a file. A read returns one message as a Windows message-mode pipe
 * does: what has arrived, and what keeps arriving without a pause, up to the buffer size.
 * Mapped with <dllentry> in TwDsUi.exe.config. */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_BROKEN_PIPE 109

static __thread uint32_t last_error;

static intptr_t open_pipe(const char *name)
{
    const char *tmp = getenv("TMPDIR");
    struct sockaddr_un addr;
    memset(&addr, 0, sizeof addr);
    addr.sun_family = AF_UNIX;
    snprintf(addr.sun_path, sizeof addr.sun_path, "%s/CoreFxPipe_%s", (tmp && *tmp) ? tmp : "/tmp", name);
    int fd = socket(AF_UNIX, SOCK_STREAM, 0);
    if (fd < 0 || connect(fd, (struct sockaddr *)&addr, sizeof addr) != 0) {
        if (fd >= 0) close(fd);
        last_error = ERROR_FILE_NOT_FOUND;
        return -1;
    }
    return fd;
}

intptr_t CreateFile(const char *fileName, uint32_t access, uint32_t share, void *security,
                    uint32_t disposition, uint32_t flags, void *templateFile)
{
    (void)share; (void)security; (void)flags; (void)templateFile; (void)access; (void)disposition;
    if (strncmp(fileName, "\\\\.\\pipe\\", 9) == 0) {
        return open_pipe(fileName + 9);
    }
    int fd = open(fileName, O_RDWR);
    if (fd < 0) {
        last_error = ERROR_FILE_NOT_FOUND;
        return -1;
    }
    return fd;
}

int ReadFile(intptr_t handle, unsigned char *buffer, uint32_t toRead, uint32_t *read_, void *overlapped)
{
    (void)overlapped;
    uint32_t total = 0;
    *read_ = 0;
    ssize_t n = read((int)handle, buffer, toRead);
    if (n <= 0) {
        last_error = ERROR_BROKEN_PIPE;
        return 0;
    }
    total = (uint32_t)n;
    while (total < toRead) {
        struct pollfd p = { (int)handle, POLLIN, 0 };
        if (poll(&p, 1, 100) <= 0 || !(p.revents & POLLIN)) break;
        n = read((int)handle, buffer + total, toRead - total);
        if (n <= 0) break;
        total += (uint32_t)n;
    }
    *read_ = total;
    return 1;
}

int WriteFile(intptr_t handle, const unsigned char *buffer, uint32_t toWrite, uint32_t *written, void *overlapped)
{
    (void)overlapped;
    uint32_t total = 0;
    while (total < toWrite) {
        /* send: a reader that has gone makes it fail instead of raising SIGPIPE; files get write. */
        ssize_t n = send((int)handle, buffer + total, toWrite - total, MSG_NOSIGNAL);
        if (n < 0 && errno == ENOTSOCK) n = write((int)handle, buffer + total, toWrite - total);
        if (n <= 0) {
            last_error = ERROR_BROKEN_PIPE;
            *written = total;
            return 0;
        }
        total += (uint32_t)n;
    }
    *written = total;
    return 1;
}

int CloseHandle(intptr_t handle)
{
    return close((int)handle) == 0;
}

uint32_t GetLastError(void)
{
    return last_error;
}
