/* Stand-in for the two INI functions of kernel32 that Dialogs/Ini.cs calls (not Windows).
 * A small INI reader/writer; a '\' in a path counts as '/'. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define LINES 1024
#define LEN 512

static void unix_path(const char *path, char *out)
{
    size_t i;
    for (i = 0; path[i] && i < LEN - 1; i++) out[i] = path[i] == '\\' ? '/' : path[i];
    out[i] = 0;
}

static int read_lines(const char *path, char lines[][LEN])
{
    int n = 0;
    FILE *f = fopen(path, "r");
    while (f && n < LINES && fgets(lines[n], LEN, f)) {
        lines[n][strcspn(lines[n], "\r\n")] = 0;
        n++;
    }
    if (f) fclose(f);
    return n;
}

static int is_section(const char *line, const char *section)
{
    size_t len = strlen(section);
    return line[0] == '[' && strncmp(line + 1, section, len) == 0 && line[len + 1] == ']';
}

/* index of "key=" inside the section that starts at line start, or -1; *end is the section end */
static int find_key(char lines[][LEN], int n, int start, const char *key, int *end)
{
    size_t len = strlen(key);
    int i;
    for (i = start + 1; i < n && lines[i][0] != '['; i++)
        if (strncmp(lines[i], key, len) == 0 && lines[i][len] == '=') { *end = i; return i; }
    *end = i;
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size, const char *file)
{
    static char lines[LINES][LEN];
    char path[LEN];
    const char *value = def;
    int n, i, end;
    unix_path(file, path);
    n = read_lines(path, lines);
    for (i = 0; i < n; i++)
        if (is_section(lines[i], section)) {
            int k = find_key(lines, n, i, key, &end);
            if (k >= 0) value = lines[k] + strlen(key) + 1;
            break;
        }
    snprintf(ret, size, "%s", value);
    return (int)strlen(ret);
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    static char lines[LINES + 2][LEN];
    char path[LEN];
    int n, i, end = -1, k = -1;
    FILE *f;
    unix_path(file, path);
    n = read_lines(path, lines);
    for (i = 0; i < n; i++)
        if (is_section(lines[i], section)) { k = find_key(lines, n, i, key, &end); break; }
    if (i == n) { snprintf(lines[n++], LEN, "[%s]", section); end = n; }
    if (k < 0) {
        memmove(lines[end + 1], lines[end], (size_t)(n - end) * LEN);
        k = end;
        n++;
    }
    snprintf(lines[k], LEN, "%s=%s", key, value);
    f = fopen(path, "w");
    if (!f) return 0;
    for (i = 0; i < n; i++) fprintf(f, "%s\n", lines[i]);
    fclose(f);
    return 1;
}
