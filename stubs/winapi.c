/* Stand-in for the two Windows calls that CheckForm.installFont makes, on a machine without Windows:
 * gdi32's AddFontResource and kernel32's WriteProfileString. stubs/host builds this library and maps
 * both imports to it with dllmap entries. Mono hands the strings over as UTF-8; paths keep Windows'
 * backslashes. */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

static void to_unix_path(char *path, size_t size, const char *windows_path)
{
    snprintf(path, size, "%s", windows_path);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
}

/* Returns the number of fonts added: 1 when the font file exists, else 0. */
int AddFontResource(const char *file_name)
{
    char path[4096];
    to_unix_path(path, sizeof path, file_name);
    return access(path, F_OK) == 0;
}

/* Records key=value under [section] in %WINDIR%\win.ini, replacing the key's old value;
 * returns nonzero on success. */
int WriteProfileString(const char *section, const char *key, const char *value)
{
    char path[4096], line[4096];
    char *text = NULL;
    size_t size = 0, section_length = strlen(section), key_length = strlen(key);
    int in_section = 0, written = 0;
    const char *windir = getenv("WINDIR");
    snprintf(line, sizeof line, "%s\\win.ini", windir ? windir : ".");
    to_unix_path(path, sizeof path, line);

    FILE *old = fopen(path, "r");
    FILE *new_text = open_memstream(&text, &size);
    while (old && fgets(line, sizeof line, old)) {
        if (line[0] == '[') {
            if (in_section && !written)
                written = fprintf(new_text, "%s=%s\n", key, value);
            in_section = strncasecmp(line + 1, section, section_length) == 0 && line[section_length + 1] == ']';
        } else if (in_section && !written && strncasecmp(line, key, key_length) == 0 && line[key_length] == '=') {
            written = fprintf(new_text, "%s=%s\n", key, value);
            continue;
        }
        fputs(line, new_text);
    }
    if (old)
        fclose(old);
    if (!written) {
        if (!in_section)
            fprintf(new_text, "[%s]\n", section);
        fprintf(new_text, "%s=%s\n", key, value);
    }
    fclose(new_text);

    FILE *file = fopen(path, "w");
    int ok = file && fwrite(text, 1, size, file) == size;
    if (file)
        ok = fclose(file) == 0 && ok;
    free(text);
    return ok;
}
