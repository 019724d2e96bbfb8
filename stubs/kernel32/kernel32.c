/*
 * Stand-in for KERNEL32.DLL's INI functions, which Analyze calls to keep its colours in
 * ana.ini. Built into libKERNEL32.so beside the exe; App.config maps KERNEL32.DLL to it under
 * Mono. Sections and keys match without regard to case, as on Windows; values are trimmed.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Trims the blanks around s in place and returns its first character. */
static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s)) s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = '\0';
    return s;
}

/* Reads the whole file; NULL when it cannot be read. */
static char *read_all(const char *file)
{
    FILE *f = fopen(file, "rb");
    long n;
    char *text;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(n + 1);
    if (text && fread(text, 1, n, f) != (size_t)n) n = 0;
    if (text) text[n] = '\0';
    fclose(f);
    return text;
}

/* Ends line at its line break and returns the start of the next line. */
static char *end_line(char *line)
{
    char *next = line + strcspn(line, "\r\n");
    if (*next) *next++ = '\0';
    while (*next == '\r' || *next == '\n') next++;
    return next;
}

/* If line is "[name]", copies name into section and returns 1. */
static int section_of(const char *line, char *section, size_t size)
{
    char buf[1024];
    char *s, *close;
    snprintf(buf, sizeof buf, "%s", line);
    s = trim(buf);
    if (*s != '[' || !(close = strchr(s, ']'))) return 0;
    *close = '\0';
    snprintf(section, size, "%s", trim(s + 1));
    return 1;
}

/* If line is "key=value" with the given key, returns the start of its value in line. */
static const char *value_of(const char *line, const char *key)
{
    char buf[1024];
    const char *eq = strchr(line, '=');
    size_t n;
    if (!eq || (n = (size_t)(eq - line)) >= sizeof buf) return NULL;
    memcpy(buf, line, n);
    buf[n] = '\0';
    return strcasecmp(trim(buf), key) == 0 ? eq + 1 : NULL;
}

unsigned int GetPrivateProfileString(const char *app, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    char *text = read_all(file), *line, *next, *value;
    char section[1024] = "";
    char result[1024];
    int in_app = 0;

    snprintf(result, sizeof result, "%s", def ? def : "");
    for (line = text; line && *line; line = next) {
        next = end_line(line);
        if (section_of(line, section, sizeof section)) {
            in_app = strcasecmp(section, app) == 0;
        } else if (in_app && (value = (char *)value_of(line, key)) != NULL) {
            snprintf(result, sizeof result, "%s", trim(value));
            break;
        }
    }
    free(text);
    if (size == 0) return 0;
    snprintf(ret, size, "%s", result);
    return (unsigned int)strlen(ret);
}

int WritePrivateProfileString(const char *app, const char *key, const char *value, const char *file)
{
    char *text = read_all(file), *line, *next;
    char section[1024] = "";
    FILE *f;
    int in_app = 0, seen_app = 0, written = 0;

    f = fopen(file, "wb");
    if (!f) {
        free(text);
        return 0;
    }
    for (line = text; line && *line; line = next) {
        next = end_line(line);
        if (section_of(line, section, sizeof section)) {
            /* Leaving the section without the key: add it at the section's end. */
            if (in_app && !written) {
                fprintf(f, "%s=%s\r\n", key, value);
                written = 1;
            }
            in_app = strcasecmp(section, app) == 0;
            seen_app |= in_app;
        } else if (in_app && !written && value_of(line, key)) {
            fprintf(f, "%s=%s\r\n", key, value);
            written = 1;
            continue;
        }
        fprintf(f, "%s\r\n", line);
    }
    if (!written) {
        if (!seen_app) fprintf(f, "[%s]\r\n", app);
        fprintf(f, "%s=%s\r\n", key, value);
    }
    fclose(f);
    free(text);
    return 1;
}
