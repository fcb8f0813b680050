/* Stand-in for the P703 mouse behind MacroControl.dll (pid 0x1703): a device personality of
 * macrocontrol.c. It keeps the lighting written to it and answers from it:
 * 0x51 0x28 set effect: [2] area (0 logo, 1 wheel, 2 base, 3 all), [4] effect, [5] brightness,
 *   [6..8] R G B, [9] direction, [10] random; echoed.
 * 0x50 0x03 save to flash: echoed.
 * 0x12 0x03 get effect info: [4..8] logo effect, brightness, R G B, [9..13] wheel, [14..18] base,
 *   [20] direction, [21] random. */
#include <pthread.h>
#include <string.h>
#include "macrocontrol_device.h"

struct area {
    unsigned char effect, brightness, r, g, b;
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct area areas[3];
static unsigned char direction, random_color;

static int answer(const unsigned char *report, int len, unsigned char reply[64])
{
    int n = len < 64 ? len : 64;
    if (len < 11)
        return 0;
    pthread_mutex_lock(&lock);
    if (report[0] == 0x51 && report[1] == 0x28) {
        for (int i = 0; i < 3; i++) {
            if (report[2] != 3 && report[2] != i)
                continue;
            areas[i].effect = report[4];
            areas[i].brightness = report[5];
            areas[i].r = report[6];
            areas[i].g = report[7];
            areas[i].b = report[8];
        }
        direction = report[9];
        random_color = report[10];
        memcpy(reply, report, n);
    } else if (report[0] == 0x50 && report[1] == 0x03) {
        memcpy(reply, report, n);
    } else if (report[0] == 0x12 && report[1] == 0x03) {
        reply[0] = 0x12;
        reply[1] = 0x03;
        for (int i = 0; i < 3; i++) {
            unsigned char *out = reply + 4 + 5 * i;
            out[0] = areas[i].effect;
            out[1] = areas[i].brightness;
            out[2] = areas[i].r;
            out[3] = areas[i].g;
            out[4] = areas[i].b;
        }
        reply[20] = direction;
        reply[21] = random_color;
    } else {
        n = 0;
    }
    pthread_mutex_unlock(&lock);
    return n > 0 ? 64 : 0;
}

__attribute__((constructor)) static void register_p703(void)
{
    mc_register_device(0x1703, answer);
}
