/* Stand-in for shell32.dll ShellExecute, which the updater (001_AutoUpdate/src/Common/ExecUpdateProc.cs)
 * uses to start AutoUpdate.exe or restart client.exe. Here the named exe is started with `mono` in the
 * given folder, detached from this process. Under Mono the updater's own folder (SELF_PATHNAME) is that
 * of the mono binary, upper-cased, so a file that is not in the given folder is taken from the current
 * folder, where the programs run. As on Windows, a value above 32 means success; 2 means the file was
 * not found. The StringBuilder arguments arrive as char*. */
#define _GNU_SOURCE
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <sys/wait.h>

int ShellExecute(void *hwnd, const char *op, const char *file, const char *params, const char *dir, int show)
{
    char path[4096];
    pid_t pid;

    if (dir != NULL && dir[0] != '\0' && file[0] != '/')
        snprintf(path, sizeof path, "%s/%s", dir, file);
    else
        snprintf(path, sizeof path, "%s", file);
    if (access(path, R_OK) != 0) {
        snprintf(path, sizeof path, "%s", file);
        dir = NULL;
        if (access(path, R_OK) != 0)
            return 2;
    }

    pid = fork();
    if (pid < 0)
        return 0;
    if (pid == 0) {
        /* the child starts the program from a grandchild and ends, so nothing is left to reap */
        setsid();
        if (fork() == 0) {
            if (dir != NULL && dir[0] != '\0' && chdir(dir) != 0)
                _exit(127);
            if (params != NULL && params[0] != '\0')
                execlp("mono", "mono", path, params, (char *)NULL);
            else
                execlp("mono", "mono", path, (char *)NULL);
            _exit(127);
        }
        _exit(0);
    }
    waitpid(pid, NULL, 0);
    return 42;
}
