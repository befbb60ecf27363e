/*
 * Stand-in for the game's native programs, which are not part of this repository: the engine
 * spg_engine.exe and the windower dxwnd.exe. stubs/prepare.sh builds this file once under each
 * name. It appends the command line it got to "<its file name>.log" in its own folder and then
 * stays running until it is killed, as the game does until the player quits.
 */
#include <limits.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char logPath[PATH_MAX];
    ssize_t length = readlink("/proc/self/exe", logPath, sizeof(logPath) - 5);
    if (length < 0)
        return 1;
    strcpy(logPath + length, ".log");

    FILE *log = fopen(logPath, "a");
    if (log == NULL)
        return 1;
    for (int i = 1; i < argc; i++)
        fprintf(log, i > 1 ? " %s" : "%s", argv[i]);
    fputc('\n', log);
    fclose(log);

    for (;;)
        pause();
}
