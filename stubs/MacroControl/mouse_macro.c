/* Stand-in for the four mice that the macro agent serves (pids 0x1845, 0x1877, 0x1846, 0x1847)
 * behind MacroControl.dll: a device personality of macrocontrol.c. Each mouse echoes the
 * key-report setting (0x51 0x36), keeps its current profile (set with 0x50 0x02 <index>, echoed)
 * beside its fixed firmware facts, and answers 0x12 0x00 (device info) from them: bytes 4-7
 * version, 8 profile count, 9 effect count, 10 current profile, 11 DPI index, 12 DPI (raw steps
 * of 100). */
#include <pthread.h>
#include <string.h>
#include "macrocontrol_device.h"

struct mouse {
    int pid;
    int profile;
    int dpi_index;
    int dpi;
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct mouse mice[] = {
    { 0x1845, 0, 1, 15 },
    { 0x1877, 0, 1, 15 },
    { 0x1846, 0, 1, 15 },
    { 0x1847, 0, 1, 15 },
};

static int answer(struct mouse *m, const unsigned char *report, int len, unsigned char reply[64])
{
    int n = len < 64 ? len : 64;
    if (len < 4)
        return 0;
    pthread_mutex_lock(&lock);
    if (report[0] == 0x51 && report[1] == 0x36) {
        memcpy(reply, report, n);
    } else if (report[0] == 0x50 && report[1] == 0x02) {
        m->profile = report[2];
        memcpy(reply, report, n);
    } else if (report[0] == 0x12 && report[1] == 0x00) {
        reply[0] = 0x12;
        reply[1] = 0x00;
        memcpy(reply + 4, "0100", 4);
        reply[8] = 3;
        reply[9] = 6;
        reply[10] = (unsigned char)m->profile;
        reply[11] = (unsigned char)m->dpi_index;
        reply[12] = (unsigned char)m->dpi;
    } else {
        n = 0;
    }
    pthread_mutex_unlock(&lock);
    return n > 0 ? 64 : 0;
}

static int answer_1845(const unsigned char *r, int len, unsigned char reply[64]) { return answer(&mice[0], r, len, reply); }
static int answer_1877(const unsigned char *r, int len, unsigned char reply[64]) { return answer(&mice[1], r, len, reply); }
static int answer_1846(const unsigned char *r, int len, unsigned char reply[64]) { return answer(&mice[2], r, len, reply); }
static int answer_1847(const unsigned char *r, int len, unsigned char reply[64]) { return answer(&mice[3], r, len, reply); }

__attribute__((constructor)) static void register_mice(void)
{
    mc_register_device(0x1845, answer_1845);
    mc_register_device(0x1877, answer_1877);
    mc_register_device(0x1846, answer_1846);
    mc_register_device(0x1847, answer_1847);
}
