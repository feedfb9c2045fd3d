/*
 * STAND-IN for the Windows API (Kernel32.dll) on Linux, for Mono's P/Invoke.
 *
 * Only the functions that the project's code calls are here, doing the real work with the C library:
 * the current directory (getcwd), the temporary folder (TMPDIR or /tmp/, with the trailing separator)
 * and the process heap (malloc/calloc/realloc/free, each block prefixed by its size so that HeapSize works).
 * They follow the Windows conventions: UTF-16 strings, the required length (with the terminator) when
 * the buffer is too small, 0 or FALSE on failure with the error code left for GetLastError (errno,
 * which Mono reads for SetLastError = true). Mono looks for the ...W names of CharSet.Unicode imports,
 * so each function is exported under both names.
 */
#include <errno.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef uint32_t DWORD;
typedef int BOOL;

#define ERROR_NOT_ENOUGH_MEMORY 8
#define ERROR_INVALID_PARAMETER 87
#define HEAP_ZERO_MEMORY 0x00000008

#define EXPORT_W(name) __typeof__(name) name##W __attribute__((alias(#name), visibility("default")))

/* UTF-8 to UTF-16; returns the number of UTF-16 units (without the terminator); writes only when out != NULL. */
static DWORD utf8_to_utf16(const char *in, WCHAR *out)
{
    DWORD n = 0;
    const unsigned char *p = (const unsigned char *)in;
    while (*p) {
        uint32_t c = *p++;
        if (c >= 0xF0 && p[0] && p[1] && p[2]) { c = ((c & 0x07) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0 && p[0] && p[1]) { c = ((c & 0x0F) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0 && p[0]) { c = ((c & 0x1F) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) {
            c -= 0x10000;
            if (out) { out[n] = (WCHAR)(0xD800 + (c >> 10)); out[n + 1] = (WCHAR)(0xDC00 + (c & 0x3FF)); }
            n += 2;
        } else {
            if (out) out[n] = (WCHAR)c;
            n += 1;
        }
    }
    return n;
}

/* Copies a path into a caller's buffer: the length without the terminator, or the required size with it. */
static DWORD return_path(const char *path, DWORD bufferLength, WCHAR *buffer)
{
    DWORD length = utf8_to_utf16(path, NULL);
    if (buffer == NULL || bufferLength < length + 1)
        return length + 1;
    utf8_to_utf16(path, buffer);
    buffer[length] = 0;
    return length;
}

DWORD GetCurrentDirectory(DWORD bufferLength, WCHAR *buffer)
{
    char path[4096];
    if (getcwd(path, sizeof path) == NULL)
        return 0; /* errno tells why */
    return return_path(path, bufferLength, buffer);
}
EXPORT_W(GetCurrentDirectory);

DWORD GetTempPath(DWORD bufferLength, WCHAR *buffer)
{
    char path[4096];
    const char *tmp = getenv("TMPDIR");
    size_t length;
    if (tmp == NULL || *tmp == 0)
        tmp = "/tmp/";
    length = strlen(tmp);
    if (length + 2 > sizeof path) {
        errno = ERROR_INVALID_PARAMETER;
        return 0;
    }
    memcpy(path, tmp, length + 1);
    if (path[length - 1] != '/')
        strcat(path, "/");
    return return_path(path, bufferLength, buffer);
}
EXPORT_W(GetTempPath);

/* The process heap: a block is [size_t size][data...]; the handle is the address of this marker. */
static const char process_heap = 'H';

void *GetProcessHeap(void)
{
    return (void *)&process_heap;
}
EXPORT_W(GetProcessHeap);

static int is_heap(void *heap)
{
    if (heap == &process_heap)
        return 1;
    errno = ERROR_INVALID_PARAMETER;
    return 0;
}

void *HeapAlloc(void *heap, DWORD flags, size_t bytes)
{
    size_t *block;
    if (!is_heap(heap))
        return NULL;
    block = (flags & HEAP_ZERO_MEMORY) ? calloc(1, sizeof(size_t) + bytes) : malloc(sizeof(size_t) + bytes);
    if (block == NULL) {
        errno = ERROR_NOT_ENOUGH_MEMORY;
        return NULL;
    }
    *block = bytes;
    return block + 1;
}
EXPORT_W(HeapAlloc);

void *HeapReAlloc(void *heap, DWORD flags, void *memory, size_t bytes)
{
    size_t *block, oldBytes;
    if (!is_heap(heap))
        return NULL;
    if (memory == NULL) {
        errno = ERROR_INVALID_PARAMETER;
        return NULL;
    }
    oldBytes = ((size_t *)memory)[-1];
    block = realloc((size_t *)memory - 1, sizeof(size_t) + bytes);
    if (block == NULL) {
        errno = ERROR_NOT_ENOUGH_MEMORY;
        return NULL;
    }
    if ((flags & HEAP_ZERO_MEMORY) && bytes > oldBytes)
        memset((char *)(block + 1) + oldBytes, 0, bytes - oldBytes);
    *block = bytes;
    return block + 1;
}
EXPORT_W(HeapReAlloc);

size_t HeapSize(void *heap, DWORD flags, void *memory)
{
    (void)flags;
    if (!is_heap(heap) || memory == NULL) {
        errno = ERROR_INVALID_PARAMETER;
        return (size_t)-1;
    }
    return ((size_t *)memory)[-1];
}
EXPORT_W(HeapSize);

BOOL HeapFree(void *heap, DWORD flags, void *memory)
{
    (void)flags;
    if (!is_heap(heap))
        return 0;
    if (memory != NULL)
        free((size_t *)memory - 1);
    return 1;
}
EXPORT_W(HeapFree);
