/* Stand-in for MacroControl.dll, the suite's HID and input-filter DLL (core).
 * HID side: GetHidHandle opens the device registered under that pid (see macrocontrol_device.h;
 * one personality file per device family), InterruptTransfer_Write logs each report and hands it
 * to the device, whose reply goes, like every input report, to the callback registered with
 * SetInterruptTransferReadEvent on each open handle of that pid, from a thread of the handle.
 * Reports that arrive before a callback is registered wait for it, as in a driver's input queue.
 * Filter side: GetSymbolicLink names the keyboard (type 0) or mouse (type 1) interface of a present
 * device; GetFilterHandle opens "\\.\<last part of that name>_<filter>"; SendKeyboardKey and
 * SendMouseKey log each event. Test API: mc_reset, mc_written_count, mc_written, mc_input,
 * mc_key_count, mc_key. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include "macrocontrol_device.h"

#define MAX_DEVICES 32
#define MAX_HANDLES 256
#define QUEUE_SIZE 64
#define REPORT 64

typedef void (*read_callback)(const unsigned char *bytes, int length);

struct hid_handle {
    int pid;
    int open;
    read_callback callback;
    int length;
    unsigned char queue[QUEUE_SIZE][REPORT];
    unsigned long queued, delivered;
    pthread_t worker;
};

struct filter_handle {
    int is_mouse;
    int pid;
};

struct written_report {
    int pid;
    unsigned char bytes[REPORT];
};

struct key_event {
    int is_mouse, code, flags;
};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;
static struct { int pid; mc_answer_fn answer; } devices[MAX_DEVICES];
static int device_count;
static struct hid_handle *handles[MAX_HANDLES];
static int handle_count;
static struct written_report *written;
static int written_count, written_capacity;
static struct key_event *keys;
static int key_count, key_capacity;

void mc_register_device(int pid, mc_answer_fn answer)
{
    pthread_mutex_lock(&lock);
    if (device_count < MAX_DEVICES) {
        devices[device_count].pid = pid;
        devices[device_count].answer = answer;
        device_count++;
    }
    pthread_mutex_unlock(&lock);
}

/* Caller holds the lock. */
static mc_answer_fn find_device(int pid)
{
    for (int i = 0; i < device_count; i++)
        if (devices[i].pid == pid)
            return devices[i].answer;
    return NULL;
}

/* Delivers the handle's queued reports to its callback, in order. */
static void *deliver(void *argument)
{
    struct hid_handle *h = argument;
    unsigned char report[REPORT];

    pthread_mutex_lock(&lock);
    while (h->open) {
        if (h->callback != NULL && h->delivered < h->queued) {
            read_callback callback = h->callback;
            int length = h->length > 0 && h->length < REPORT ? h->length : REPORT;
            memcpy(report, h->queue[h->delivered % QUEUE_SIZE], REPORT);
            pthread_mutex_unlock(&lock);
            callback(report, length);
            pthread_mutex_lock(&lock);
            h->delivered++;
            pthread_cond_broadcast(&changed);
        } else {
            pthread_cond_wait(&changed, &lock);
        }
    }
    pthread_mutex_unlock(&lock);
    return NULL;
}

/* Queues an input report on every open handle of the pid; caller holds the lock. Stores in
 * targets (if given) the count each handle must deliver; returns the number of handles. */
static int queue_input(int pid, const unsigned char *report, int len, unsigned long *targets)
{
    int n = 0;
    for (int i = 0; i < handle_count; i++) {
        struct hid_handle *h = handles[i];
        if (!h->open || h->pid != pid)
            continue;
        if (h->queued - h->delivered == QUEUE_SIZE)
            h->delivered++; /* full: the oldest report is lost */
        memset(h->queue[h->queued % QUEUE_SIZE], 0, REPORT);
        memcpy(h->queue[h->queued % QUEUE_SIZE], report, len < REPORT ? len : REPORT);
        h->queued++;
        if (targets != NULL)
            targets[i] = h->queued;
        n++;
    }
    pthread_cond_broadcast(&changed);
    return n;
}

void *GetHidHandle(int vid, int pid, int usage, int usage_page)
{
    struct hid_handle *h = NULL;

    pthread_mutex_lock(&lock);
    if (find_device(pid) != NULL && handle_count < MAX_HANDLES) {
        h = calloc(1, sizeof *h);
        h->pid = pid;
        h->open = 1;
        handles[handle_count++] = h;
        pthread_create(&h->worker, NULL, deliver, h);
    }
    pthread_mutex_unlock(&lock);
    return h;
}

int SetInterruptTransferReadEvent(void *handle, int length, read_callback callback)
{
    struct hid_handle *h = handle;
    int ok;
    pthread_mutex_lock(&lock);
    ok = h != NULL && h->open;
    if (ok) {
        h->length = length;
        h->callback = callback;
        pthread_cond_broadcast(&changed);
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int InterruptTransfer_Write(void *handle, const unsigned char *bytes, int length)
{
    struct hid_handle *h = handle;
    unsigned char reply[REPORT];
    mc_answer_fn answer;
    int pid, reply_length;

    pthread_mutex_lock(&lock);
    if (h == NULL || !h->open) {
        pthread_mutex_unlock(&lock);
        return 0;
    }
    pid = h->pid;
    if (written_count == written_capacity) {
        written_capacity = written_capacity ? written_capacity * 2 : 64;
        written = realloc(written, sizeof *written * written_capacity);
    }
    written[written_count].pid = pid;
    memset(written[written_count].bytes, 0, REPORT);
    memcpy(written[written_count].bytes, bytes, length < REPORT ? length : REPORT);
    written_count++;
    answer = find_device(pid);
    pthread_mutex_unlock(&lock);

    memset(reply, 0, sizeof reply);
    reply_length = answer(bytes, length, reply);
    if (reply_length > 0) {
        pthread_mutex_lock(&lock);
        queue_input(pid, reply, reply_length, NULL);
        pthread_mutex_unlock(&lock);
    }
    return 1;
}

void CloseHidHandle(void *handle)
{
    struct hid_handle *h = handle;
    pthread_mutex_lock(&lock);
    if (h == NULL || !h->open) {
        pthread_mutex_unlock(&lock);
        return;
    }
    h->open = 0;
    pthread_cond_broadcast(&changed);
    pthread_mutex_unlock(&lock);
    if (pthread_equal(h->worker, pthread_self()))
        pthread_detach(h->worker);
    else
        pthread_join(h->worker, NULL);
}

/* Interface name of the keyboard (type 0) or mouse (type 1) part of a device. */
static void symbolic_link(int type, int vid, int pid, char *out, size_t size)
{
    snprintf(out, size, "\\\\?\\HID#VID_%04X&PID_%04X&%s", vid, pid, type == 0 ? "KEYBOARD" : "MOUSE");
}

void GetSymbolicLink(int type, int vid, int pid, uint16_t *path)
{
    char link[128];
    int present;
    pthread_mutex_lock(&lock);
    present = find_device(pid) != NULL;
    pthread_mutex_unlock(&lock);
    if (!present)
        return;
    symbolic_link(type, vid, pid, link, sizeof link);
    for (int i = 0;; i++)
        if ((path[i] = (unsigned char)link[i]) == 0)
            break;
}

/* Opens "\\.\HID#VID_xxxx&PID_xxxx&<KEYBOARD|MOUSE>_<filter>" of a present device. */
void *GetFilterHandle(const uint16_t *path)
{
    char text[512], kind[16];
    unsigned int vid, pid;
    struct filter_handle *f;
    int i, present;

    for (i = 0; i < (int)sizeof text - 1 && path != NULL && path[i]; i++)
        text[i] = path[i] < 0x80 ? (char)path[i] : '?';
    text[i] = '\0';
    if (sscanf(text, "\\\\.\\HID#VID_%4x&PID_%4x&%15[A-Z]_", &vid, &pid, kind) != 3)
        return NULL;
    if (strcmp(kind, "KEYBOARD") != 0 && strcmp(kind, "MOUSE") != 0)
        return NULL;
    pthread_mutex_lock(&lock);
    present = find_device((int)pid) != NULL;
    pthread_mutex_unlock(&lock);
    if (!present)
        return NULL;
    f = calloc(1, sizeof *f);
    f->is_mouse = strcmp(kind, "MOUSE") == 0;
    f->pid = (int)pid;
    return f;
}

static int log_key(void *handle, int is_mouse, int code, int flags)
{
    if (handle == NULL)
        return 0;
    pthread_mutex_lock(&lock);
    if (key_count == key_capacity) {
        key_capacity = key_capacity ? key_capacity * 2 : 64;
        keys = realloc(keys, sizeof *keys * key_capacity);
    }
    keys[key_count].is_mouse = is_mouse;
    keys[key_count].code = code;
    keys[key_count].flags = flags;
    key_count++;
    pthread_mutex_unlock(&lock);
    return 1;
}

int SendKeyboardKey(void *handle, unsigned short make_code, unsigned short flags)
{
    return log_key(handle, 0, make_code, flags);
}

int SendMouseKey(void *handle, unsigned short button_data, unsigned short button_flags)
{
    return log_key(handle, 1, button_data, button_flags);
}

void CloseFilterHandle(void *handle)
{
    free(handle);
}

/* ---- test API ---- */

void mc_reset(void)
{
    pthread_mutex_lock(&lock);
    written_count = 0;
    key_count = 0;
    pthread_mutex_unlock(&lock);
}

int mc_written_count(void)
{
    int n;
    pthread_mutex_lock(&lock);
    n = written_count;
    pthread_mutex_unlock(&lock);
    return n;
}

int mc_written(int index, unsigned char out[64])
{
    int pid = -1;
    pthread_mutex_lock(&lock);
    if (index >= 0 && index < written_count) {
        memcpy(out, written[index].bytes, REPORT);
        pid = written[index].pid;
    }
    pthread_mutex_unlock(&lock);
    return pid;
}

/* Sends an input report to every open handle of the pid and waits (up to 5 s) until their
 * callbacks have returned. 1 if it reached at least one callback. */
int mc_input(int pid, const unsigned char *report, int len)
{
    unsigned long targets[MAX_HANDLES] = {0};
    struct timespec until;
    int n, pending, reached = 0;

    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += 5;
    pthread_mutex_lock(&lock);
    n = queue_input(pid, report, len, targets);
    do {
        pending = 0;
        reached = 0;
        for (int i = 0; i < handle_count; i++) {
            if (targets[i] == 0)
                continue;
            if (handles[i]->delivered >= targets[i])
                reached++;
            else if (handles[i]->open)
                pending++;
        }
    } while (n > 0 && pending > 0 && pthread_cond_timedwait(&changed, &lock, &until) == 0);
    pthread_mutex_unlock(&lock);
    return reached > 0;
}

int mc_key_count(void)
{
    int n;
    pthread_mutex_lock(&lock);
    n = key_count;
    pthread_mutex_unlock(&lock);
    return n;
}

int mc_key(int index, int *is_mouse, int *code, int *flags)
{
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (index >= 0 && index < key_count) {
        *is_mouse = keys[index].is_mouse;
        *code = keys[index].code;
        *flags = keys[index].flags;
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}
