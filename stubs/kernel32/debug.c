/* Stand-in for kernel32.dll: OutputDebugStringA (the imports pass ANSI strings), written to
 * stderr. */
#include <stdio.h>

void OutputDebugStringA(const char *message)
{
    if (message != NULL)
        fprintf(stderr, "%s\n", message);
}
