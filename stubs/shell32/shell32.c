/*
 * Stand-in for FindExecutable of shell32.dll, the Windows shell (a host program, not rebuilt).
 * Mono loads it for "shell32.dll" through the dllmap in GTrace.exe.config. It answers as the
 * shell does for the PDF help files: 2 when the file is missing, 31 (no association) when this
 * machine has no default program for PDF files (xdg-mime query default application/pdf), and
 * otherwise a value above 32 with the path of that program in result.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define SE_ERR_FNF 2
#define SE_ERR_NOASSOC 31
#define FOUND 42
#define MAX_PATH 260

/* First line printed by a shell command, without its newline; 0 when there is none. */
static int first_line(const char *command, char *out, size_t size)
{
    FILE *pipe = popen(command, "r");
    out[0] = '\0';
    if (pipe == NULL)
        return 0;
    if (fgets(out, (int)size, pipe) == NULL)
        out[0] = '\0';
    pclose(pipe);
    out[strcspn(out, "\r\n")] = '\0';
    return out[0] != '\0';
}

/* The program of the desktop entry's Exec= line, searched in the XDG data folders. */
static int desktop_program(const char *desktop, char *program, size_t size)
{
    char dirs[4096], path[4096], line[4096];
    const char *home = getenv("HOME"), *data_home = getenv("XDG_DATA_HOME"), *data_dirs = getenv("XDG_DATA_DIRS");
    char *dir;

    if (data_home != NULL && *data_home)
        snprintf(dirs, sizeof dirs, "%s:%s", data_home, data_dirs && *data_dirs ? data_dirs : "/usr/local/share:/usr/share");
    else
        snprintf(dirs, sizeof dirs, "%s/.local/share:%s", home ? home : "", data_dirs && *data_dirs ? data_dirs : "/usr/local/share:/usr/share");

    for (dir = strtok(dirs, ":"); dir != NULL; dir = strtok(NULL, ":")) {
        FILE *file;
        snprintf(path, sizeof path, "%s/applications/%s", dir, desktop);
        file = fopen(path, "r");
        if (file == NULL)
            continue;
        while (fgets(line, sizeof line, file) != NULL) {
            if (strncmp(line, "Exec=", 5) == 0) {
                fclose(file);
                line[strcspn(line, " \t\r\n")] = '\0';
                snprintf(program, size, "%s", line + 5);
                return program[0] != '\0';
            }
        }
        fclose(file);
    }
    return 0;
}

int FindExecutable(const char *file, const char *directory, char *result)
{
    char path[4096], desktop[512], program[1024], command[2048];

    result[0] = '\0';
    if (directory != NULL && *directory && file[0] != '/')
        snprintf(path, sizeof path, "%s/%s", directory, file);
    else
        snprintf(path, sizeof path, "%s", file);
    if (access(path, F_OK) != 0)
        return SE_ERR_FNF;

    if (!first_line("xdg-mime query default application/pdf 2>/dev/null", desktop, sizeof desktop)
        || strchr(desktop, '\'') != NULL || !desktop_program(desktop, program, sizeof program)
        || strchr(program, '\'') != NULL)
        return SE_ERR_NOASSOC;

    snprintf(command, sizeof command, "command -v '%s'", program);
    if (!first_line(command, path, sizeof path))
        return SE_ERR_NOASSOC;
    snprintf(result, MAX_PATH, "%s", path);
    return FOUND;
}
