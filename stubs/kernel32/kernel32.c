/* Stand-in for the part of Windows' KERNEL32.DLL that the forms call through IniFileHandler:
 * GetPrivateProfileStringA, GetPrivateProfileIntA and WritePrivateProfileStringA, reading and
 * writing a real ini file of "[section]" and "key=value" lines. Sections and keys match without
 * regard to case; a key written again is replaced, a new one is added to the end of its section. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

/* Reads the whole file; NULL when it cannot be read. */
static char *read_all(const char *file)
{
    FILE *f = fopen(file, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(n + 1);
    n = (long)fread(text, 1, n, f);
    text[n] = '\0';
    fclose(f);
    return text;
}

/* Compares the text from p to end, spaces trimmed, with name. */
static int same(const char *p, const char *end, const char *name)
{
    while (p < end && isspace((unsigned char)*p)) p++;
    while (end > p && isspace((unsigned char)end[-1])) end--;
    return (size_t)(end - p) == strlen(name) && strncasecmp(p, name, end - p) == 0;
}

/* Finds key in section. *value and *value_end give the value, *insert where a new key of the
 * section goes (NULL when the section is missing). Returns the start of the key's line, or NULL. */
static char *find(char *text, const char *section, const char *key,
                  char **value, char **value_end, char **insert)
{
    int in_section = 0;
    *insert = NULL;
    for (char *line = text; *line; ) {
        char *eol = line + strcspn(line, "\n");
        char *next = *eol ? eol + 1 : eol;
        char *p = line;
        while (p < eol && isspace((unsigned char)*p)) p++;
        if (*p == '[') {
            char *close = memchr(p, ']', eol - p);
            in_section = close && same(p + 1, close, section);
            if (in_section) *insert = next;
        } else if (in_section && p < eol) {
            char *eq = memchr(p, '=', eol - p);
            *insert = next;
            if (eq && same(p, eq, key)) {
                char *v = eq + 1, *e = eol;
                while (v < e && isspace((unsigned char)*v)) v++;
                while (e > v && isspace((unsigned char)e[-1])) e--;
                *value = v;
                *value_end = e;
                return line;
            }
        }
        line = next;
    }
    return NULL;
}

int GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                             char *buf, int size, const char *file)
{
    char *text = read_all(file), *v = NULL, *e = NULL, *insert;
    const char *from = def ? def : "";
    size_t n = strlen(from);
    if (text && find(text, section, key, &v, &e, &insert)) {
        from = v;
        n = e - v;
    }
    if (size <= 0) {
        free(text);
        return 0;
    }
    if (n > (size_t)size - 1) n = size - 1;
    memcpy(buf, from, n);
    buf[n] = '\0';
    free(text);
    return (int)n;
}

int GetPrivateProfileIntA(const char *section, const char *key, int def, const char *file)
{
    char *text = read_all(file), *v, *e, *insert;
    int result = def;
    if (text && find(text, section, key, &v, &e, &insert)) result = (int)strtol(v, NULL, 10);
    free(text);
    return result;
}

int WritePrivateProfileStringA(const char *section, const char *key, const char *value, const char *file)
{
    char *text = read_all(file), *v, *e, *insert, *cut_end;
    if (!text) text = calloc(1, 1);
    char *line = find(text, section, key, &v, &e, &insert);
    char *cut = line ? line : insert ? insert : text + strlen(text);
    if (line) {
        cut_end = line + strcspn(line, "\n");
        if (*cut_end) cut_end++;
    } else {
        cut_end = cut;
    }
    FILE *f = fopen(file, "wb");
    if (!f) {
        free(text);
        return 0;
    }
    fwrite(text, 1, cut - text, f);
    if (cut > text && cut[-1] != '\n') fputc('\n', f);
    if (!line && !insert) fprintf(f, "[%s]\n", section);
    fprintf(f, "%s=%s\n", key, value ? value : "");
    fputs(cut_end, f);
    fclose(f);
    free(text);
    return 1;
}
