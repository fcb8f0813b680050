/* Stand-in for kernel32.dll: CreateFileA (open(2) of the path, '\\' -> '/'),
 * CloseHandle and GetLastError (the last error of this library's calls on this thread). A handle
 * is the file descriptor; INVALID_HANDLE_VALUE is -1. Access 0 (attribute queries only) opens
 * the path without reading or writing it. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <unistd.h>

char *kernel32_unix_path(const char *path); /* profile.c */

#define GENERIC_READ 0x80000000u
#define GENERIC_WRITE 0x40000000u

static __thread unsigned int last_error = 0;

static void *create_file(const char *file, unsigned int access, unsigned int creation)
{
    char *path = kernel32_unix_path(file);
    int flags, fd;

    if ((access & GENERIC_READ) && (access & GENERIC_WRITE))
        flags = O_RDWR;
    else if (access & GENERIC_WRITE)
        flags = O_WRONLY;
    else if (access & GENERIC_READ)
        flags = O_RDONLY;
    else
        flags = O_PATH;
    switch (creation) {
    case 1: flags |= O_CREAT | O_EXCL; break;  /* CREATE_NEW */
    case 2: flags |= O_CREAT | O_TRUNC; break; /* CREATE_ALWAYS */
    case 4: flags |= O_CREAT; break;           /* OPEN_ALWAYS */
    case 5: flags |= O_TRUNC; break;           /* TRUNCATE_EXISTING */
    default: break;                            /* OPEN_EXISTING */
    }
    fd = path ? open(path, flags | O_CLOEXEC, 0644) : -1;
    if (fd < 0)
        last_error = errno == ENOENT ? 2 /* ERROR_FILE_NOT_FOUND */
                   : errno == EACCES ? 5 /* ERROR_ACCESS_DENIED */ : 31 /* ERROR_GEN_FAILURE */;
    else
        last_error = 0;
    free(path);
    return (void *)(intptr_t)fd;
}

void *CreateFileA(const char *name, unsigned int access, unsigned int share, void *security,
                  unsigned int creation, unsigned int attributes, void *template_file)
{
    return create_file(name, access, creation);
}

int CloseHandle(void *handle)
{
    int ok = close((int)(intptr_t)handle) == 0;
    last_error = ok ? 0 : 6; /* ERROR_INVALID_HANDLE */
    return ok;
}

unsigned int GetLastError(void)
{
    return last_error;
}
