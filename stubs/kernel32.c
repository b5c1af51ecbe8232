/* Stand-in for Windows' kernel32 on Linux, built as libkernel32.so: the two calls that
   AppPUtilHelper imports, over dlopen and dlsym. */
#include <dlfcn.h>

void *LoadLibrary(const char *lpFileName)
{
    return dlopen(lpFileName, RTLD_NOW);
}

void *GetProcAddress(void *hModule, const char *procName)
{
    return dlsym(hModule, procName);
}
