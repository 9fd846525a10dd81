/*
 * Stand-in for two calls of the Windows library kernel32, which Mono on Linux does not have:
 * GetPrivateProfileString and WritePrivateProfileString, as Basiclibrary.DataProcessing and
 * Dfb.IniConfig import them. Built with gcc into libkernel32.so (stubs/kernel32/kernel32.targets)
 * and copied beside each program that calls them; it reads and writes real INI files:
 *
 *   [section]
 *   key=value
 *
 * Sections and keys match without regard to case, blanks around keys and values are ignored.
 * Strings arrive as UTF-8 (Mono's marshalling of ANSI strings on Linux).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file; returns NULL (and *length 0) when it cannot be read. */
static char *read_file(const char *path, size_t *length)
{
    FILE *file = fopen(path, "rb");
    char *text;
    long size;

    *length = 0;
    if (file == NULL)
        return NULL;
    fseek(file, 0, SEEK_END);
    size = ftell(file);
    fseek(file, 0, SEEK_SET);
    text = malloc((size_t)size + 1);
    if (text != NULL) {
        *length = fread(text, 1, (size_t)size, file);
        text[*length] = '\0';
    }
    fclose(file);
    return text;
}

/* Trims blanks at both ends of [*start, *end). */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
        (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
        (*end)--;
}

static int same(const char *start, const char *end, const char *name)
{
    size_t length = (size_t)(end - start);
    return strlen(name) == length && strncasecmp(start, name, length) == 0;
}

/* The parts of one line: the section name when it is a [section] line, else key and value. */
struct line {
    const char *next;                 /* first character of the following line */
    const char *section, *section_end;
    const char *key, *key_end, *value, *value_end;
};

static void parse_line(const char *start, struct line *line)
{
    const char *end = strchr(start, '\n');
    const char *equals;

    if (end == NULL)
        end = start + strlen(start);
    line->next = *end == '\n' ? end + 1 : end;
    line->section = line->key = NULL;
    trim(&start, &end);
    if (start < end && *start == '[') {
        const char *close = memchr(start, ']', (size_t)(end - start));
        if (close != NULL) {
            line->section = start + 1;
            line->section_end = close;
            trim(&line->section, &line->section_end);
        }
        return;
    }
    if (start == end || *start == ';' || *start == '#')
        return;
    equals = memchr(start, '=', (size_t)(end - start));
    if (equals == NULL)
        return;
    line->key = start;
    line->key_end = equals;
    line->value = equals + 1;
    line->value_end = end;
    trim(&line->key, &line->key_end);
    trim(&line->value, &line->value_end);
}

static int copy_out(const char *text, size_t length, char *buffer, int size)
{
    if (buffer == NULL || size <= 0)
        return 0;
    if (length > (size_t)size - 1)
        length = (size_t)size - 1;
    memcpy(buffer, text, length);
    buffer[length] = '\0';
    return (int)length;
}

/* Copies the key's value into buffer (at most size - 1 characters and a NUL), or def when the
 * file, section or key is missing; returns the number of characters copied. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *path)
{
    size_t length;
    char *text = path != NULL ? read_file(path, &length) : NULL;
    const char *at = text;
    int in_section = 0, copied;
    struct line line;

    if (def == NULL)
        def = "";
    while (at != NULL && *at != '\0' && section != NULL && key != NULL) {
        parse_line(at, &line);
        if (line.section != NULL)
            in_section = same(line.section, line.section_end, section);
        else if (in_section && line.key != NULL && same(line.key, line.key_end, key)) {
            copied = copy_out(line.value, (size_t)(line.value_end - line.value), buffer, size);
            free(text);
            return copied;
        }
        at = line.next;
    }
    free(text);
    return copy_out(def, strlen(def), buffer, size);
}

/* Sets key=value in the section, creating the file, the section or the key when absent and
 * replacing the value of a key that is there; returns nonzero on success. */
long WritePrivateProfileString(const char *section, const char *key, const char *value,
                               const char *path)
{
    size_t length;
    char *text, *out;
    const char *at, *replace_from = NULL, *replace_to = NULL, *insert_at = NULL;
    int in_section = 0, written;
    struct line line;
    FILE *file;

    if (section == NULL || key == NULL || value == NULL || path == NULL)
        return 0;
    text = read_file(path, &length);
    if (text == NULL)
        text = calloc(1, 1);
    for (at = text; *at != '\0' && replace_from == NULL; at = line.next) {
        parse_line(at, &line);
        if (line.section != NULL) {
            in_section = same(line.section, line.section_end, section);
            if (in_section)
                insert_at = line.next;
        } else if (in_section) {
            if (line.key != NULL && same(line.key, line.key_end, key)) {
                replace_from = at;
                replace_to = line.next;
            } else if (line.key != NULL) {
                insert_at = line.next;
            }
        }
    }
    file = fopen(path, "wb");
    if (file == NULL) {
        free(text);
        return 0;
    }
    out = text;
    if (replace_from != NULL) {
        fwrite(out, 1, (size_t)(replace_from - out), file);
        fprintf(file, "%s=%s\r\n", key, value);
        out = (char *)replace_to;
    } else if (insert_at != NULL) {
        fwrite(out, 1, (size_t)(insert_at - out), file);
        if (insert_at > text && insert_at[-1] != '\n')
            fputs("\r\n", file);
        fprintf(file, "%s=%s\r\n", key, value);
        out = (char *)insert_at;
    } else {
        fputs(text, file);
        if (length > 0 && text[length - 1] != '\n')
            fputs("\r\n", file);
        fprintf(file, "[%s]\r\n%s=%s\r\n", section, key, value);
        out = text + length;
    }
    fputs(out, file);
    written = fclose(file) == 0;
    free(text);
    return written;
}
