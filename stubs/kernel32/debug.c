/* Stand-in for kernel32.dll: OutputDebugStringW / OutputDebugStringA, written to stderr. */
#include <stdio.h>
#include <stdint.h>

void OutputDebugStringW(const uint16_t *message)
{
    if (message == NULL)
        return;
    for (; *message; message++) {
        unsigned int c = *message;
        if (c < 0x80) {
            fputc((int)c, stderr);
        } else if (c < 0x800) {
            fputc(0xC0 | (c >> 6), stderr);
            fputc(0x80 | (c & 0x3F), stderr);
        } else {
            fputc(0xE0 | (c >> 12), stderr);
            fputc(0x80 | ((c >> 6) & 0x3F), stderr);
            fputc(0x80 | (c & 0x3F), stderr);
        }
    }
    fputc('\n', stderr);
}

void OutputDebugStringA(const char *message)
{
    if (message != NULL)
        fprintf(stderr, "%s\n", message);
}
