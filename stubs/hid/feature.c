/* Stand-in for hid.dll's HidD_SetFeature, HidD_GetFeature and HidD_GetInputReport, with the
 * mouse behind them that SPATHALib (Lib, Functions, Window1) talks to through feature report
 * 0x0C. The mouse is plain: it keeps its memory as the host writes it, answers reads from it,
 * logs every report written, and returns input reports that a test queued.
 *
 * Commands (buffer[0] is the report ID 0x0C) and the reply GetFeature then returns:
 *   DE lo hi v      write memory[hi*256+lo] = v       -> B0 lo hi v
 *   DB lo hi        read 20 bytes of memory            -> B0 lo hi 14 <20 bytes>
 *   DF 19           profile register                   -> B0 C0 19 00 (default<<4 | active)
 *   C4 19 00 p      make profile p active              -> B0 C4 19 00 p
 *   C4 06 ...       status query                       -> B0 06 s0 02 s1 00 s2  (s set by a test)
 *   anything else   logged                             -> B0 and the command bytes
 * Handles are not looked at: there is one mouse.
 */
#include <string.h>
#include <pthread.h>

#define MEMORY_SIZE 0x10000
#define LOG_SIZE 0x10000
#define REPORT_SIZE 64
#define INPUT_QUEUE 64

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static unsigned char memory[MEMORY_SIZE];
static int initialized;
static unsigned char reply[REPORT_SIZE];
static unsigned char profile_register;
static unsigned char status[3];
static unsigned char written[LOG_SIZE][REPORT_SIZE];
static int written_length[LOG_SIZE];
static int written_count;
static unsigned char inputs[INPUT_QUEUE][REPORT_SIZE];
static int input_first, input_count;

static void initialize(void)
{
    if (!initialized) {
        memset(memory, 0xFF, sizeof memory);
        initialized = 1;
    }
}

int HidD_SetFeature(void *handle, const unsigned char *buffer, unsigned int length)
{
    (void)handle;
    if (length < 2)
        return 0;
    pthread_mutex_lock(&lock);
    initialize();
    if (written_count < LOG_SIZE) {
        int n = length < REPORT_SIZE ? (int)length : REPORT_SIZE;
        memset(written[written_count], 0, REPORT_SIZE);
        memcpy(written[written_count], buffer, n);
        written_length[written_count++] = (int)length;
    }
    const unsigned char *c = buffer + 1;
    int n = (int)length - 1;
    unsigned char a0 = n > 1 ? c[1] : 0, a1 = n > 2 ? c[2] : 0, a2 = n > 3 ? c[3] : 0;
    int address = a0 + a1 * 256;
    memset(reply, 0, sizeof reply);
    reply[0] = 0xB0;
    if (c[0] == 0xDE) {
        memory[address] = a2;
        reply[1] = a0; reply[2] = a1; reply[3] = a2;
    } else if (c[0] == 0xDB) {
        reply[1] = a0; reply[2] = a1; reply[3] = 0x14;
        for (int i = 0; i < 0x14; i++)
            reply[4 + i] = memory[(address + i) % MEMORY_SIZE];
    } else if (c[0] == 0xDF) {
        reply[1] = 0xC0; reply[2] = a0; reply[4] = profile_register;
    } else if (c[0] == 0xC4 && a0 == 0x06) {
        reply[1] = 0x06; reply[2] = status[0]; reply[3] = 0x02; reply[4] = status[1]; reply[6] = status[2];
    } else {
        if (c[0] == 0xC4 && a0 == 0x19)
            profile_register = (unsigned char)((profile_register & 0xF0) | (a2 & 0x0F));
        memcpy(reply + 1, c, n < REPORT_SIZE - 1 ? n : REPORT_SIZE - 1);
    }
    pthread_mutex_unlock(&lock);
    return 1;
}

int HidD_GetFeature(void *handle, unsigned char *buffer, unsigned int length)
{
    (void)handle;
    if (length < 1)
        return 0;
    pthread_mutex_lock(&lock);
    memset(buffer + 1, 0, length - 1);
    memcpy(buffer + 1, reply, length - 1 < REPORT_SIZE ? length - 1 : REPORT_SIZE);
    pthread_mutex_unlock(&lock);
    return 1;
}

int HidD_GetInputReport(void *handle, unsigned char *buffer, unsigned int length)
{
    (void)handle;
    int delivered = 0;
    pthread_mutex_lock(&lock);
    if (input_count > 0) {
        memset(buffer, 0, length);
        memcpy(buffer, inputs[input_first], length < REPORT_SIZE ? length : REPORT_SIZE);
        input_first = (input_first + 1) % INPUT_QUEUE;
        input_count--;
        delivered = 1;
    }
    pthread_mutex_unlock(&lock);
    return delivered;
}

/* Test API */

/* Forgets the log, the queued input and the status, erases the memory (0xFF), profile 0 active. */
void hid_feature_reset(void)
{
    pthread_mutex_lock(&lock);
    memset(memory, 0xFF, sizeof memory);
    initialized = 1;
    memset(reply, 0, sizeof reply);
    memset(status, 0, sizeof status);
    profile_register = 0;
    written_count = 0;
    input_first = input_count = 0;
    pthread_mutex_unlock(&lock);
}

int hid_feature_written_count(void)
{
    return written_count;
}

/* Copies feature report #index (up to 64 bytes) and returns its length. */
int hid_feature_written(int index, unsigned char out[REPORT_SIZE])
{
    if (index < 0 || index >= written_count)
        return 0;
    memcpy(out, written[index], REPORT_SIZE);
    return written_length[index];
}

int hid_feature_memory(int address)
{
    initialize();
    return memory[address % MEMORY_SIZE];
}

/* Puts a byte into the mouse's memory as if it had been there (factory contents). */
void hid_feature_store(int address, int value)
{
    initialize();
    memory[address % MEMORY_SIZE] = (unsigned char)value;
}

/* The profile register: default profile in the high nibble, active profile in the low one. */
void hid_feature_profile(int value)
{
    profile_register = (unsigned char)value;
}

/* Status the mouse reports (index 0 the 0x6E byte, 1 battery level, 2 charging state). */
void hid_feature_status(int index, int value)
{
    if (index >= 0 && index < 3)
        status[index] = (unsigned char)value;
}

/* Queues an input report (report ID first) for HidD_GetInputReport. */
int hid_feature_input(const unsigned char *report, int length)
{
    int queued = 0;
    pthread_mutex_lock(&lock);
    if (input_count < INPUT_QUEUE) {
        int slot = (input_first + input_count) % INPUT_QUEUE;
        memset(inputs[slot], 0, REPORT_SIZE);
        memcpy(inputs[slot], report, length < REPORT_SIZE ? length : REPORT_SIZE);
        input_count++;
        queued = 1;
    }
    pthread_mutex_unlock(&lock);
    return queued;
}
