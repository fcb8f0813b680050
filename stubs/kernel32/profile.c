/* Stand-in for kernel32.dll: GetPrivateProfileStringW and WritePrivateProfileStringW on real
 * INI files. Strings are UTF-16 (as CharSet.Unicode passes them); files are kept as UTF-8 text
 * with CRLF line ends. Backslashes in paths become '/'. Sections and keys match without regard
 * to ASCII case, as on Windows. Also holds the path helper file.c uses. */
#include <ctype.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static pthread_mutex_t profile_lock = PTHREAD_MUTEX_INITIALIZER;

/* UTF-16 string -> malloc'd UTF-8 string (NULL stays NULL). */
static char *wide_to_utf8(const uint16_t *wide)
{
    size_t n = 0, i = 0;
    char *out;
    if (wide == NULL)
        return NULL;
    while (wide[n])
        n++;
    out = malloc(n * 4 + 1);
    for (size_t k = 0; k < n; k++) {
        unsigned int c = wide[k];
        if (c >= 0xD800 && c < 0xDC00 && k + 1 < n && wide[k + 1] >= 0xDC00 && wide[k + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (wide[k + 1] - 0xDC00);
            k++;
        }
        if (c < 0x80) {
            out[i++] = (char)c;
        } else if (c < 0x800) {
            out[i++] = (char)(0xC0 | (c >> 6));
            out[i++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[i++] = (char)(0xE0 | (c >> 12));
            out[i++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[i++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[i++] = (char)(0xF0 | (c >> 18));
            out[i++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[i++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[i++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[i] = '\0';
    return out;
}

/* UTF-8 string -> at most size-1 UTF-16 units plus a terminator; returns the units written. */
static int utf8_to_wide(const char *text, uint16_t *out, int size)
{
    const unsigned char *s = (const unsigned char *)text;
    int n = 0;
    if (size <= 0)
        return 0;
    while (*s && n < size - 1) {
        unsigned int c = *s++;
        if (c >= 0xF0 && s[0] && s[1] && s[2]) {
            c = ((c & 0x07) << 18) | ((s[0] & 0x3F) << 12) | ((s[1] & 0x3F) << 6) | (s[2] & 0x3F);
            s += 3;
        } else if (c >= 0xE0 && s[0] && s[1]) {
            c = ((c & 0x0F) << 12) | ((s[0] & 0x3F) << 6) | (s[1] & 0x3F);
            s += 2;
        } else if (c >= 0xC0 && s[0]) {
            c = ((c & 0x1F) << 6) | (s[0] & 0x3F);
            s += 1;
        }
        if (c >= 0x10000) {
            if (n + 2 > size - 1)
                break;
            c -= 0x10000;
            out[n++] = (uint16_t)(0xD800 + (c >> 10));
            out[n++] = (uint16_t)(0xDC00 + (c & 0x3FF));
        } else {
            out[n++] = (uint16_t)c;
        }
    }
    out[n] = 0;
    return n;
}

/* Windows path -> malloc'd Linux path ('\\' -> '/'). */
char *kernel32_unix_path(const char *path)
{
    char *out;
    if (path == NULL)
        return NULL;
    out = strdup(path);
    for (char *p = out; *p; p++)
        if (*p == '\\')
            *p = '/';
    return out;
}

/* Trims blanks at both ends in place. */
static char *trim(char *s)
{
    char *end;
    while (*s == ' ' || *s == '\t')
        s++;
    end = s + strlen(s);
    while (end > s && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r'))
        end--;
    *end = '\0';
    return s;
}

/* Reads the file into lines (CR and LF removed). Returns the line count; *lines is malloc'd. */
static int read_lines(const char *path, char ***lines)
{
    FILE *f = fopen(path, "rb");
    char *text, *p;
    long size;
    int count = 0, cap = 16;

    *lines = malloc(sizeof(char *) * cap);
    if (f == NULL)
        return 0;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(size + 1);
    size = (long)fread(text, 1, size, f);
    text[size] = '\0';
    fclose(f);

    p = text;
    if ((unsigned char)p[0] == 0xEF && (unsigned char)p[1] == 0xBB && (unsigned char)p[2] == 0xBF)
        p += 3;
    while (*p) {
        char *end = strchr(p, '\n');
        size_t len = end ? (size_t)(end - p) : strlen(p);
        if (count == cap)
            *lines = realloc(*lines, sizeof(char *) * (cap *= 2));
        (*lines)[count] = strndup(p, len);
        if (len > 0 && (*lines)[count][len - 1] == '\r')
            (*lines)[count][len - 1] = '\0';
        count++;
        p += len + (end ? 1 : 0);
    }
    free(text);
    return count;
}

static void free_lines(char **lines, int count)
{
    for (int i = 0; i < count; i++)
        free(lines[i]);
    free(lines);
}

/* 1 when the line is a section header; its trimmed name is copied to name. */
static int section_name(const char *line, char *name, size_t size)
{
    char *copy = strdup(line), *s = trim(copy), *close;
    int found = 0;
    if (s[0] == '[' && (close = strchr(s, ']')) != NULL) {
        *close = '\0';
        snprintf(name, size, "%s", trim(s + 1));
        found = 1;
    }
    free(copy);
    return found;
}

/* 1 when the line is "key=value" with the given key; the trimmed value goes to *value. */
static int key_matches(const char *line, const char *key, char **value)
{
    char *copy = strdup(line), *equal = strchr(copy, '=');
    int found = 0;
    if (equal != NULL) {
        *equal = '\0';
        if (strcasecmp(trim(copy), key) == 0) {
            found = 1;
            if (value != NULL)
                *value = strdup(trim(equal + 1));
        }
    }
    free(copy);
    return found;
}

/* The value of section/key in the file, malloc'd, or NULL. */
static char *profile_read(const char *section, const char *key, const char *file)
{
    char **lines, name[512], *value = NULL, *path = kernel32_unix_path(file);
    int count, inside = 0;

    pthread_mutex_lock(&profile_lock);
    count = read_lines(path, &lines);
    for (int i = 0; i < count && value == NULL; i++) {
        if (section_name(lines[i], name, sizeof name))
            inside = strcasecmp(name, section) == 0;
        else if (inside)
            key_matches(lines[i], key, &value);
    }
    free_lines(lines, count);
    pthread_mutex_unlock(&profile_lock);
    free(path);
    return value;
}

/* Sets section/key to value, adding the key or section where missing. 1 on success. */
static int profile_write(const char *section, const char *key, const char *value, const char *file)
{
    char **lines, name[512], *path = kernel32_unix_path(file), *entry;
    int count, start = -1, insert = -1, replace = -1, ok;
    FILE *f;

    pthread_mutex_lock(&profile_lock);
    count = read_lines(path, &lines);
    for (int i = 0; i < count; i++) {
        if (section_name(lines[i], name, sizeof name)) {
            if (start >= 0)
                break;
            if (strcasecmp(name, section) == 0)
                start = insert = i + 1;
        } else if (start >= 0) {
            if (key_matches(lines[i], key, NULL)) {
                replace = i;
                break;
            }
            if (strspn(lines[i], " \t") != strlen(lines[i]))
                insert = i + 1;
        }
    }

    entry = malloc(strlen(key) + strlen(value) + 2);
    sprintf(entry, "%s=%s", key, value);
    f = fopen(path, "wb");
    ok = f != NULL;
    if (ok) {
        for (int i = 0; i < count; i++) {
            if (i == insert && replace < 0)
                fprintf(f, "%s\r\n", entry);
            fprintf(f, "%s\r\n", i == replace ? entry : lines[i]);
        }
        if (start < 0)
            fprintf(f, "[%s]\r\n%s\r\n", section, entry);
        else if (insert == count && replace < 0)
            fprintf(f, "%s\r\n", entry);
        fclose(f);
    }
    free(entry);
    free_lines(lines, count);
    pthread_mutex_unlock(&profile_lock);
    free(path);
    return ok;
}

unsigned int GetPrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *def,
                                      uint16_t *buffer, unsigned int size, const uint16_t *file)
{
    char *section8 = wide_to_utf8(section), *key8 = wide_to_utf8(key);
    char *def8 = wide_to_utf8(def), *file8 = wide_to_utf8(file);
    char *value = profile_read(section8, key8, file8);
    int n = utf8_to_wide(value ? value : (def8 ? def8 : ""), buffer, (int)size);
    free(section8);
    free(key8);
    free(def8);
    free(file8);
    free(value);
    return (unsigned int)n;
}

int WritePrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *value,
                               const uint16_t *file)
{
    char *section8 = wide_to_utf8(section), *key8 = wide_to_utf8(key);
    char *value8 = wide_to_utf8(value), *file8 = wide_to_utf8(file);
    int ok = profile_write(section8, key8, value8 ? value8 : "", file8);
    free(section8);
    free(key8);
    free(value8);
    free(file8);
    return ok;
}
