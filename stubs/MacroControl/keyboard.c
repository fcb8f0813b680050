/* Stand-in for the keyboard (pid 0x7009) that the StrixKB and PRIVALIO programs drive through
 * MacroControl.dll: a device personality of macrocontrol.c. A set report is 0x51, the command
 * (0x28 effect, 0x2B multi static colours, 0x2C effect groups), the piece index, the piece count
 * and 60 bytes of the piece; the keyboard echoes it. The programs send no read requests; the
 * reports written stay in macrocontrol.c's log for the tests. */
#include "macrocontrol_device.h"

#define KEYBOARD_PID 0x7009

static int answer(const unsigned char *report, int len, unsigned char reply[64])
{
    int i;

    if (len < 4 || report[0] != 0x51)
        return 0;
    for (i = 0; i < 64 && i < len; i++)
        reply[i] = report[i];
    return 64;
}

__attribute__((constructor)) static void register_keyboard(void)
{
    mc_register_device(KEYBOARD_PID, answer);
}
