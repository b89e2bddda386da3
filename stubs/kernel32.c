/*
 * Stand-in for the three INI profile functions of the Windows kernel32 library that
 * OperateINIFile imports: GetPrivateProfileInt, GetPrivateProfileString and
 * WritePrivateProfileString. Mono has no kernel32; the build compiles this file into
 * libkernel32.so beside VeldeTor.exe, where Mono finds it for [DllImport("kernel32")].
 * Strings arrive as UTF-8 (Mono's marshalling of ANSI strings). Section and key names
 * match ignoring case, as on Windows.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* Reads the whole file; returns NULL when it cannot be read. */
static char *read_file(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(*len + 1);
    if (buf && fread(buf, 1, *len, f) != (size_t)*len) {
        free(buf);
        buf = NULL;
    }
    fclose(f);
    if (buf)
        buf[*len] = '\0';
    return buf;
}

/* Start and end (exclusive) of s without surrounding blanks. */
static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(e - s) == n && strncasecmp(s, name, n) == 0;
}

/*
 * Finds a key in a section of buf. Sets *sec_end to the end of the section's last
 * non-blank line (or of its header) when the section exists, else NULL; sets *line and
 * *line_end to the key's whole line and *val, *val_end to its trimmed value when found.
 * Returns 1 when the key was found.
 */
static int find_key(const char *buf, const char *section, const char *key,
                    const char **sec_end, const char **line, const char **line_end,
                    const char **val, const char **val_end)
{
    const char *p = buf;
    int in_section = 0;
    *sec_end = NULL;
    while (*p) {
        const char *eol = strchr(p, '\n');
        const char *s = p, *e;
        if (!eol)
            eol = p + strlen(p);
        e = eol;
        trim(&s, &e);
        if (s < e && *s == '[') {
            const char *ns = s + 1, *ne = memchr(ns, ']', e - ns);
            if (ne) {
                trim(&ns, &ne);
                in_section = same(ns, ne, section);
                if (in_section)
                    *sec_end = e;
            }
        } else if (in_section && s < e) {
            const char *eq = memchr(s, '=', e - s);
            *sec_end = e;
            if (eq && *s != ';') {
                const char *ks = s, *ke = eq;
                trim(&ks, &ke);
                if (same(ks, ke, key)) {
                    *line = p;
                    *line_end = eol;
                    *val = eq + 1;
                    *val_end = e;
                    trim(val, val_end);
                    return 1;
                }
            }
        }
        p = *eol ? eol + 1 : eol;
    }
    return 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *out, int size, const char *path)
{
    long len;
    char *buf;
    const char *sec_end, *line, *line_end, *val, *val_end;
    const char *src = def ? def : "";
    size_t n;
    if (!out || size <= 0)
        return 0;
    buf = (section && key) ? read_file(path, &len) : NULL;
    if (buf && find_key(buf, section, key, &sec_end, &line, &line_end, &val, &val_end)) {
        n = val_end - val;
        src = val;
    } else {
        n = strlen(src);
    }
    if (n > (size_t)size - 1)
        n = size - 1;
    memcpy(out, src, n);
    out[n] = '\0';
    free(buf);
    return (int)n;
}

unsigned int GetPrivateProfileInt(const char *section, const char *key, int def, const char *path)
{
    char value[64];
    char *end;
    long v;
    if (GetPrivateProfileString(section, key, "", value, sizeof value, path) == 0)
        return (unsigned int)def;
    v = strtol(value, &end, 10);
    return end == value ? 0 : (unsigned int)v;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    long len = 0;
    char *buf;
    const char *sec_end, *line, *line_end, *val, *val_end;
    FILE *f;
    if (!section || !key || !value)
        return 0;
    buf = read_file(path, &len);
    if (!buf) {
        buf = calloc(1, 1);
        len = 0;
    }
    f = fopen(path, "wb");
    if (!f) {
        free(buf);
        return 0;
    }
    if (find_key(buf, section, key, &sec_end, &line, &line_end, &val, &val_end)) {
        /* Replace the value in place, keeping the key as it is written. */
        fwrite(buf, 1, val - buf, f);
        fputs(value, f);
        fwrite(val_end, 1, buf + len - val_end, f);
    } else if (sec_end) {
        /* Add the key after the section's last line. */
        fwrite(buf, 1, sec_end - buf, f);
        fprintf(f, "\n%s=%s", key, value);
        fwrite(sec_end, 1, buf + len - sec_end, f);
    } else {
        /* Add the section at the end, on a line of its own. */
        fwrite(buf, 1, len, f);
        if (len > 0 && buf[len - 1] != '\n')
            fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    }
    fclose(f);
    free(buf);
    return 1;
}
