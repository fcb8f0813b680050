/* Stand-in for user32.dll: keybd_event, the key injection Pugio's VirtualKeys uses. Each event
 * (virtual-key code, flags: 2 = key up) is logged where a test can read it.
 * Test API: keybd_count, keybd_at. */
#include <pthread.h>
#include <stdint.h>

#define MAX_EVENTS 1024

static pthread_mutex_t keybd_lock = PTHREAD_MUTEX_INITIALIZER;
static struct { int key, flags; } keybd_events[MAX_EVENTS];
static int keybd_events_count;

void keybd_event(unsigned char virtual_key, unsigned char scan_code, unsigned int flags, uintptr_t extra)
{
    (void)scan_code;
    (void)extra;
    pthread_mutex_lock(&keybd_lock);
    if (keybd_events_count < MAX_EVENTS) {
        keybd_events[keybd_events_count].key = virtual_key;
        keybd_events[keybd_events_count].flags = (int)flags;
        keybd_events_count++;
    }
    pthread_mutex_unlock(&keybd_lock);
}

int keybd_count(void)
{
    pthread_mutex_lock(&keybd_lock);
    int n = keybd_events_count;
    pthread_mutex_unlock(&keybd_lock);
    return n;
}

/* Copies event #index; returns 1 if it exists. */
int keybd_at(int index, int *key, int *flags)
{
    int ok = 0;
    pthread_mutex_lock(&keybd_lock);
    if (index >= 0 && index < keybd_events_count) {
        *key = keybd_events[index].key;
        *flags = keybd_events[index].flags;
        ok = 1;
    }
    pthread_mutex_unlock(&keybd_lock);
    return ok;
}
