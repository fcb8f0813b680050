/* Stand-in for Pugiop503.dll, the mouse's HID DLL that Pugio/src/Protocol.cs loads with
 * LoadLibrary: GetHidHandle(vid, pid, usage, usagePage), InterruptTransfer_Write(bytes, length),
 * CloseHidHandle(), SetInterruptTransferReadEvent(length, callback).
 * The mouse behind it is plain: every 64-byte report written is logged; its memory holds one
 * 64-byte page per 0x12 read request (0x00 device info, 0x02 key counts, 0x03 effect,
 * 0x04 performance, 0x05 key map, 0x06 calibration), which the set commands update and the 0x12
 * requests are answered from; each set command is answered with the report it received. Replies and
 * the input reports a test queues reach the registered callback from one device thread, in order;
 * reports wait in the queue until a callback is registered, as in a driver's input queue.
 * Test API: p503_plug, p503_reset, p503_written_count, p503_written, p503_input, p503_mute,
 * p503_poke. */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define REPORT 64
#define QUEUE_SIZE 64

typedef void (*read_callback)(const unsigned char *bytes, int length);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;
static int present_vid = -1, present_pid, present_usage, present_usage_page;
static int open_handle, muted, worker_started, frame;
static read_callback callback;
static int callback_length = REPORT;
static unsigned char queue[QUEUE_SIZE][REPORT];
static unsigned long queued, delivered;
static unsigned char memory[8][REPORT];
static unsigned char (*written)[REPORT];
static int written_count, written_capacity;
static pthread_t worker;

static void *deliver(void *unused)
{
    unsigned char report[REPORT];
    (void)unused;
    pthread_mutex_lock(&lock);
    for (;;) {
        while (delivered == queued || callback == NULL || !open_handle)
            pthread_cond_wait(&changed, &lock);
        memcpy(report, queue[delivered % QUEUE_SIZE], REPORT);
        delivered++;
        read_callback target = callback;
        int length = callback_length;
        pthread_mutex_unlock(&lock);
        target(report, length);
        pthread_mutex_lock(&lock);
    }
    return NULL;
}

/* Called with the lock held. */
static void enqueue(const unsigned char *report)
{
    if (!worker_started) {
        worker_started = 1;
        pthread_create(&worker, NULL, deliver, NULL);
        pthread_detach(worker);
    }
    if (queued - delivered >= QUEUE_SIZE)
        return;
    memcpy(queue[queued % QUEUE_SIZE], report, REPORT);
    queued++;
    pthread_cond_broadcast(&changed);
}

static int get16(const unsigned char *p) { return p[0] | (p[1] << 8); }

/* The mouse takes one report; fills the reply and returns 1, or returns 0 for no reply. */
static int answer(const unsigned char *in, unsigned char *out)
{
    memcpy(out, in, REPORT);
    if (in[0] == 0x12) {                        /* read request: page in[1] */
        if (in[1] >= 8 || in[1] == 0x01)
            return 0;
        memcpy(out + 4, memory[in[1]] + 4, REPORT - 4);
        return 1;
    }
    if (in[0] == 0x51 && in[1] == 0x31) {       /* performance value in[2] (the order of the 0x04 page) */
        if (in[2] < 30)
            memcpy(memory[0x04] + 4 + 2 * in[2], in + 4, 2);
    } else if (in[0] == 0x51 && in[1] == 0x28) { /* effect of area in[2]: 0 logo, 1 wheel, 2 base */
        if (in[2] < 3)
            memcpy(memory[0x03] + 4 + 5 * in[2], in + 4, 5);
        memory[0x03][20] = in[9];               /* direction */
        memory[0x03][21] = in[10];              /* random */
        memory[0x03][22] = in[11];              /* speed */
    } else if (in[0] == 0x51 && in[1] == 0x21) { /* the button now holding code in[4..5] takes in[6..7] */
        for (int slot = 4; slot < 26; slot += 2)
            if (get16(memory[0x05] + slot) == get16(in + 4)) {
                memcpy(memory[0x05] + slot, in + 6, 2);
                break;
            }
    } else if (in[0] == 0x51 && in[1] == 0x35) { /* calibration: type 0 on, 255 off; surface, distance */
        memory[0x06][4] = in[2] != 0xFF;        /* enabled */
        memory[0x06][5] = in[2] != 0xFF;        /* read back as 1 on, 0 off */
        memory[0x06][6] = in[4];
        memory[0x06][7] = in[5];
        out[6] = 0x01;                          /* calibration done */
    } else if (in[0] == 0x50 && in[1] == 0x02) { /* change profile */
        memory[0x00][10] = in[2];
    } else if (in[0] == 0x70 && in[1] == 0x00) { /* DPI indicator */
        memory[0x00][11] = in[2];
    } else if (in[0] == 0x60 && in[1] == 0x00) { /* get frame */
        out[4] = (unsigned char)frame;
    } else if (in[0] == 0x60 && in[1] == 0x01) { /* set frame */
        frame = in[4];
    } else if (!(in[0] == 0x51 && (in[1] == 0x36 || in[1] == 0x00)) && !(in[0] == 0x50 && in[1] <= 0x03)) {
        return 0;                               /* unknown command */
    }
    return 1;
}

int GetHidHandle(int vid, int pid, int usage, int usage_page)
{
    pthread_mutex_lock(&lock);
    open_handle = vid == present_vid && pid == present_pid && usage == present_usage
                  && usage_page == present_usage_page;
    int result = open_handle;
    pthread_cond_broadcast(&changed);
    pthread_mutex_unlock(&lock);
    return result;
}

int CloseHidHandle(void)
{
    pthread_mutex_lock(&lock);
    int result = open_handle;
    open_handle = 0;
    pthread_mutex_unlock(&lock);
    return result;
}

int SetInterruptTransferReadEvent(int length, read_callback function)
{
    pthread_mutex_lock(&lock);
    callback = function;
    callback_length = length > 0 && length <= REPORT ? length : REPORT;
    pthread_cond_broadcast(&changed);
    pthread_mutex_unlock(&lock);
    return 1;
}

int InterruptTransfer_Write(const unsigned char *bytes, int length)
{
    unsigned char report[REPORT] = {0}, reply[REPORT];
    pthread_mutex_lock(&lock);
    if (!open_handle || bytes == NULL) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    memcpy(report, bytes, length < REPORT ? (length > 0 ? length : 0) : REPORT);
    if (written_count == written_capacity) {
        written_capacity = written_capacity ? written_capacity * 2 : 64;
        written = realloc(written, written_capacity * sizeof *written);
    }
    memcpy(written[written_count++], report, REPORT);
    if (!muted && answer(report, reply))
        enqueue(reply);
    pthread_mutex_unlock(&lock);
    return 1;
}

/* Test API */
void p503_plug(int vid, int pid, int usage, int usage_page)
{
    pthread_mutex_lock(&lock);
    present_vid = vid;
    present_pid = pid;
    present_usage = usage;
    present_usage_page = usage_page;
    pthread_mutex_unlock(&lock);
}

void p503_reset(void)
{
    pthread_mutex_lock(&lock);
    written_count = 0;
    pthread_mutex_unlock(&lock);
}

int p503_written_count(void)
{
    pthread_mutex_lock(&lock);
    int n = written_count;
    pthread_mutex_unlock(&lock);
    return n;
}

int p503_written(int index, unsigned char out[REPORT])
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (index >= 0 && index < written_count) {
        memcpy(out, written[index], REPORT);
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

/* Queues an input report (a button press) for the callback; 1 if queued. */
int p503_input(const unsigned char *report, int length)
{
    unsigned char bytes[REPORT] = {0};
    pthread_mutex_lock(&lock);
    memcpy(bytes, report, length < REPORT ? length : REPORT);
    unsigned long before = queued;
    enqueue(bytes);
    int ok = queued != before;
    pthread_mutex_unlock(&lock);
    return ok;
}

/* While on, the mouse takes reports but answers none. */
void p503_mute(int on)
{
    pthread_mutex_lock(&lock);
    muted = on;
    pthread_mutex_unlock(&lock);
}

/* Sets a byte of the mouse's own memory (page = the 0x12 request it answers). */
void p503_poke(int page, int offset, int value)
{
    pthread_mutex_lock(&lock);
    if (page >= 0 && page < 8 && offset >= 4 && offset < REPORT)
        memory[page][offset] = (unsigned char)value;
    pthread_mutex_unlock(&lock);
}
