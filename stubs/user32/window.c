/* Stand-in for user32.dll: the window functions of a process without a window system.
 * RegisterClassW keeps a class name and its window procedure; CreateWindowExW makes a window of a
 * registered class with a title (windows are never shown); FindWindowW finds the newest window by
 * class and/or title; SendMessageW calls the window's procedure on the calling thread and returns
 * its result; DefWindowProcW does nothing and returns 0.
 * ChangeWindowMessageFilter has no filter to change here and succeeds. Strings are UTF-16. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef intptr_t (*window_procedure)(void *hwnd, unsigned int msg, uintptr_t wparam, intptr_t lparam);

struct window_class_w {               /* WNDCLASSW */
    unsigned int style;
    window_procedure procedure;
    int class_extra, window_extra;
    void *instance, *icon, *cursor, *background;
    const uint16_t *menu_name;
    const uint16_t *class_name;
};

struct window_class {
    uint16_t *name;
    window_procedure procedure;
};

struct window {
    struct window_class *window_class;
    uint16_t *title;
};

#define MAX_CLASSES 64
#define MAX_WINDOWS 256

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static struct window_class classes[MAX_CLASSES];
static int class_count;
static struct window windows[MAX_WINDOWS];
static int window_count;
static const uint16_t no_title[1] = { 0 };

static uint16_t *copy_text(const uint16_t *text)
{
    size_t n = 0;
    uint16_t *copy;
    while (text[n])
        n++;
    copy = malloc((n + 1) * sizeof *copy);
    memcpy(copy, text, (n + 1) * sizeof *copy);
    return copy;
}

static int same_text(const uint16_t *a, const uint16_t *b)
{
    while (*a && *a == *b) {
        a++;
        b++;
    }
    return *a == *b;
}

/* Class names match without regard to ASCII case, as on Windows. */
static int same_name(const uint16_t *a, const uint16_t *b)
{
    for (;; a++, b++) {
        uint16_t x = (*a >= 'a' && *a <= 'z') ? *a - 32 : *a;
        uint16_t y = (*b >= 'a' && *b <= 'z') ? *b - 32 : *b;
        if (x != y)
            return 0;
        if (x == 0)
            return 1;
    }
}

/* Caller holds the lock. */
static struct window_class *find_class(const uint16_t *name)
{
    for (int i = 0; i < class_count; i++)
        if (same_name(classes[i].name, name))
            return &classes[i];
    return NULL;
}

unsigned short RegisterClassW(const struct window_class_w *window_class)
{
    unsigned short atom = 0;
    if (window_class == NULL || window_class->class_name == NULL || window_class->procedure == NULL
        || (uintptr_t)window_class->class_name < 0x10000)
        return 0;
    pthread_mutex_lock(&lock);
    if (find_class(window_class->class_name) == NULL && class_count < MAX_CLASSES) {
        classes[class_count].name = copy_text(window_class->class_name);
        classes[class_count].procedure = window_class->procedure;
        class_count++;
        atom = (unsigned short)(0xC000 + class_count);
    }
    pthread_mutex_unlock(&lock);
    return atom;
}

void *CreateWindowExW(unsigned int ex_style, const uint16_t *class_name, const uint16_t *title,
                      unsigned int style, int x, int y, int width, int height, void *parent,
                      void *menu, void *instance, void *parameter)
{
    struct window_class *window_class;
    void *hwnd = NULL;
    if (class_name == NULL || (uintptr_t)class_name < 0x10000)
        return NULL;
    pthread_mutex_lock(&lock);
    window_class = find_class(class_name);
    if (window_class != NULL && window_count < MAX_WINDOWS) {
        windows[window_count].window_class = window_class;
        windows[window_count].title = copy_text(title ? title : no_title);
        hwnd = &windows[window_count];
        window_count++;
    }
    pthread_mutex_unlock(&lock);
    return hwnd;
}

void *FindWindowW(const uint16_t *class_name, const uint16_t *title)
{
    void *hwnd = NULL;
    pthread_mutex_lock(&lock);
    for (int i = window_count - 1; i >= 0 && hwnd == NULL; i--) {
        if (class_name != NULL && !same_name(windows[i].window_class->name, class_name))
            continue;
        if (title != NULL && !same_text(windows[i].title, title))
            continue;
        hwnd = &windows[i];
    }
    pthread_mutex_unlock(&lock);
    return hwnd;
}

intptr_t SendMessageW(void *hwnd, unsigned int msg, uintptr_t wparam, intptr_t lparam)
{
    struct window *w = hwnd;
    window_procedure procedure = NULL;
    pthread_mutex_lock(&lock);
    if (w >= windows && w < windows + window_count)
        procedure = w->window_class->procedure;
    pthread_mutex_unlock(&lock);
    return procedure ? procedure(hwnd, msg, wparam, lparam) : 0;
}

intptr_t DefWindowProcW(void *hwnd, unsigned int msg, uintptr_t wparam, intptr_t lparam)
{
    return 0;
}

int ChangeWindowMessageFilter(unsigned int message, unsigned int flag)
{
    return 1;
}
