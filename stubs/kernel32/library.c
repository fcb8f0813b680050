/* Stand-in for kernel32.dll: LoadLibraryA and GetProcAddress. A DLL name
 * ("Pugiop503.dll", or a path ending in it) is loaded as the stand-in built for it,
 * lib<name without .dll>.so, looked for first in the folder that holds this library, then on the
 * dlopen search path. GetProcAddress is dlsym. */
#define _GNU_SOURCE
#include <stdio.h>
#include <dlfcn.h>
#include <string.h>
#include <strings.h>

void *LoadLibraryA(const char *name)
{
    Dl_info self;
    const char *base = name;
    char file[512], path[1024];
    size_t length;
    void *module = NULL;

    if (name == NULL)
        return NULL;
    for (const char *p = name; *p; p++)
        if (*p == '\\' || *p == '/')
            base = p + 1;
    length = strlen(base);
    if (length > 4 && strcasecmp(base + length - 4, ".dll") == 0)
        length -= 4;
    if (length > 256)
        return NULL;
    snprintf(file, sizeof file, "lib%.*s.so", (int)length, base);

    if (dladdr((void *)LoadLibraryA, &self) && self.dli_fname != NULL) {
        const char *slash = strrchr(self.dli_fname, '/');
        if (slash != NULL) {
            snprintf(path, sizeof path, "%.*s/%s", (int)(slash - self.dli_fname), self.dli_fname, file);
            module = dlopen(path, RTLD_NOW);
        }
    }
    if (module == NULL)
        module = dlopen(file, RTLD_NOW);
    return module;
}

void *GetProcAddress(void *module, const char *name)
{
    if (module == NULL || name == NULL)
        return NULL;
    return dlsym(module, name);
}
