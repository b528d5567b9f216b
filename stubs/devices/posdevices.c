/*
 * Stand-in for the Win32 calls through which the program reaches its POS devices:
 *  - kernel32 CreateFile/WriteFile/CloseHandle/GetCommTimeouts/SetCommTimeouts, used by
 *    obriTro.POS.Print.LPTControl for a receipt printer or cash drawer on the parallel port
 *    (LPT1, PRN ...);
 *  - winspool.drv OpenPrinter/AddJob/ScheduleJob/ClosePrinter, used by WritePrintByte to send raw
 *    bytes to a driver printer.
 * Opening a port opens device-<port>.txt in the program folder (the folder of the running .exe);
 * everything written to the port, or spooled to the printer, is appended to that file as sent.
 * Characters other than letters, digits, '.', '-' and '_' in the name become '_'. Win32 device
 * paths ("\\.\...") are no port of this stand-in and fail to open, as a missing device does.
 *
 * Built into libposdevices.so by Devices.csproj. Mono reaches it through these entries in
 * obriTro.exe.config (src/App.config), so the program's code stays unchanged:
 *   <dllmap dll="kernel32.dll" os="!windows">
 *     <dllentry dll="libposdevices.so" name="CreateFile" target="CreateFile" />
 *     <dllentry dll="libposdevices.so" name="WriteFile" target="WriteFile" />
 *     <dllentry dll="libposdevices.so" name="CloseHandle" target="CloseHandle" />
 *     <dllentry dll="libposdevices.so" name="GetCommTimeouts" target="GetCommTimeouts" />
 *     <dllentry dll="libposdevices.so" name="SetCommTimeouts" target="SetCommTimeouts" />
 *   </dllmap>
 *   <dllmap dll="winspool.drv" target="libposdevices.so" os="!windows" />
 */
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

static void program_dir(char *dir, size_t size)
{
    char args[4096];
    size_t n = 0;
    int fd = open("/proc/self/cmdline", O_RDONLY);
    strcpy(dir, ".");
    if (fd < 0)
        return;
    n = read(fd, args, sizeof(args) - 1);
    close(fd);
    if ((ssize_t)n <= 0)
        return;
    args[n] = 0;
    for (char *a = args; a < args + n; a += strlen(a) + 1) {
        size_t len = strlen(a);
        if (len > 4 && strcasecmp(a + len - 4, ".exe") == 0) {
            char *slash = strrchr(a, '/');
            if (slash != NULL && (size_t)(slash - a) < size) {
                memcpy(dir, a, slash - a);
                dir[slash - a] = 0;
            }
            return;
        }
    }
}

static void device_path(const char *name, const char *suffix, char *path, size_t size)
{
    char dir[2048];
    char clean[256];
    size_t i;
    program_dir(dir, sizeof(dir));
    for (i = 0; name != NULL && name[i] != 0 && i < sizeof(clean) - 1; i++) {
        char c = name[i];
        clean[i] = ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')
                    || c == '.' || c == '-' || c == '_') ? c : '_';
    }
    clean[i] = 0;
    snprintf(path, size, "%s/device-%s%s", dir, clean, suffix);
}

/* ---- kernel32 ---- */

int CreateFile(const char *name, unsigned access, int share, int security, int creation, int flags, int tmpl)
{
    char path[4096];
    if (name == NULL || strncmp(name, "\\\\.\\", 4) == 0)
        return -1;
    device_path(name, ".txt", path, sizeof(path));
    return open(path, O_WRONLY | O_CREAT | O_APPEND, 0644);
}

int WriteFile(int handle, const void *buffer, int count, int *written, void *overlapped)
{
    ssize_t n = write(handle, buffer, count);
    if (written != NULL)
        *written = n < 0 ? 0 : (int)n;
    return n == count;
}

int CloseHandle(int handle)
{
    return close(handle) == 0;
}

int GetCommTimeouts(int handle, void *timeouts)
{
    memset(timeouts, 0, 5 * sizeof(unsigned int));
    return 1;
}

int SetCommTimeouts(int handle, const void *timeouts)
{
    return 1;
}

/* ---- winspool.drv ---- */

struct printer {
    char name[256];
    char spool[4096];
};

struct addjob_info_1 {
    char *lpPath;
    int JobID;
};

static int last_job_id = 0;

int OpenPrinter(const char *name, void **handle, void *defaults)
{
    struct printer *p = calloc(1, sizeof(struct printer));
    if (p == NULL)
        return 0;
    snprintf(p->name, sizeof(p->name), "%s", name != NULL ? name : "");
    *handle = p;
    return 1;
}

int ClosePrinter(void *handle)
{
    free(handle);
    return 1;
}

/* The job's spool file is device-<printer>.<id>.spool; ScheduleJob appends it to the printer's
   device file. */
int AddJob(void *handle, int level, void *data, int size, int *needed)
{
    struct printer *p = handle;
    struct addjob_info_1 *info = data;
    char suffix[32];
    *needed = (int)sizeof(struct addjob_info_1);
    if (p == NULL || level != 1 || size < (int)sizeof(struct addjob_info_1))
        return 0;
    snprintf(suffix, sizeof(suffix), ".%d.spool", ++last_job_id);
    device_path(p->name, suffix, p->spool, sizeof(p->spool));
    info->lpPath = p->spool;
    info->JobID = last_job_id;
    return 1;
}

int ScheduleJob(void *handle, int job_id)
{
    struct printer *p = handle;
    char target[4096];
    char buf[4096];
    ssize_t n;
    int in, out;
    char suffix[32];
    snprintf(suffix, sizeof(suffix), ".%d.spool", job_id);
    device_path(p->name, suffix, p->spool, sizeof(p->spool));
    device_path(p->name, ".txt", target, sizeof(target));
    in = open(p->spool, O_RDONLY);
    if (in < 0)
        return 0;
    out = open(target, O_WRONLY | O_CREAT | O_APPEND, 0644);
    if (out < 0) {
        close(in);
        return 0;
    }
    while ((n = read(in, buf, sizeof(buf))) > 0)
        write(out, buf, n);
    close(in);
    close(out);
    unlink(p->spool);
    return 1;
}
