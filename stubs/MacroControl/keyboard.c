/* Stand-in for the keyboard (pid 0x7009) that the StrixKB and PRIVALIO programs drive through
 * MacroControl.dll: a device personality of macrocontrol.c. A set report is 0x51, the command,
 * the piece index, the piece count and 60 bytes of the piece; the keyboard keeps the pieces of
 * each command (0x28 effect, 0x2B multi static colours, 0x2C effect groups) in its memory and
 * echoes the report. A read report 0x12, command, piece index is answered from that memory with
 * 0x12, command, piece index, piece count and the 60 bytes of the piece. */
#include <pthread.h>
#include <string.h>
#include "macrocontrol_device.h"

#define KEYBOARD_PID 0x7009
#define PIECE 60
#define MAX_PIECES 256

struct command_memory {
    int count;
    unsigned char data[MAX_PIECES][PIECE];
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct command_memory memory[256];

static int answer(const unsigned char *report, int len, unsigned char reply[64])
{
    struct command_memory *m;
    int piece;

    if (len < 4)
        return 0;
    m = &memory[report[1]];
    piece = report[2];
    pthread_mutex_lock(&lock);
    if (report[0] == 0x51) {
        m->count = report[3];
        memset(m->data[piece], 0, PIECE);
        memcpy(m->data[piece], report + 4, len - 4 < PIECE ? len - 4 : PIECE);
        memcpy(reply, report, len < 64 ? len : 64);
    } else if (report[0] == 0x12) {
        reply[0] = 0x12;
        reply[1] = report[1];
        reply[2] = (unsigned char)piece;
        reply[3] = (unsigned char)m->count;
        memcpy(reply + 4, m->data[piece], PIECE);
    } else {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    pthread_mutex_unlock(&lock);
    return 64;
}

__attribute__((constructor)) static void register_keyboard(void)
{
    mc_register_device(KEYBOARD_PID, answer);
}
