/*
 * STAND-IN for Windows kernel32's LoadLibrary, for MediaConcierge under Mono on Linux.
 * Program.LoadTuifDll() preloads the TUIF client through MediaConcierge.NativeMethods.LoadLibrary([DllImport("kernel32")]);
 * MediaConcierge.exe.config maps kernel32 to this library (libkernel32.so), so the check dlopen()s the file at the path
 * the code computes (the TUIF stand-in libyzTotClientApi.so installed there under the name yzTotClientApi.dll).
 * LoadLibrary/LoadLibraryA take the path as char* (Mono marshals CharSet.Ansi/Auto strings as UTF-8 on Linux),
 * LoadLibraryW as UTF-16 (CharSet.Unicode).  They return the dlopen handle, or NULL (IntPtr.Zero) on failure.
 *
 * Build: stubs/kernel32/build.sh  (gcc -shared -fPIC -O2 -o libkernel32.so kernel32.c -ldl)
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <dlfcn.h>

#define EXPORT __attribute__((visibility("default")))

EXPORT void *LoadLibraryA(const char *path)
{
    void *h;
    if (path == NULL) return NULL;
    h = dlopen(path, RTLD_NOW | RTLD_GLOBAL);
    if (h == NULL) fprintf(stderr, "LoadLibrary(%s): %s\n", path, dlerror());
    return h;
}

EXPORT void *LoadLibrary(const char *path)
{
    return LoadLibraryA(path);
}

EXPORT void *LoadLibraryW(const uint16_t *path)
{
    size_t n = 0, i, o = 0;
    char *utf8;
    void *h;

    if (path == NULL) return NULL;
    while (path[n]) n++;
    utf8 = malloc(n * 4 + 1);
    if (utf8 == NULL) return NULL;
    for (i = 0; i < n; i++) {
        uint32_t c = path[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && path[i + 1] >= 0xDC00 && path[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (path[++i] - 0xDC00);
        if (c < 0x80) utf8[o++] = (char)c;
        else if (c < 0x800) { utf8[o++] = (char)(0xC0 | (c >> 6)); utf8[o++] = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { utf8[o++] = (char)(0xE0 | (c >> 12)); utf8[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
                                utf8[o++] = (char)(0x80 | (c & 0x3F)); }
        else { utf8[o++] = (char)(0xF0 | (c >> 18)); utf8[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
               utf8[o++] = (char)(0x80 | ((c >> 6) & 0x3F)); utf8[o++] = (char)(0x80 | (c & 0x3F)); }
    }
    utf8[o] = 0;
    h = LoadLibraryA(utf8);
    free(utf8);
    return h;
}
