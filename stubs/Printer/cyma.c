/*
 * Plain stand-in printer for the driverless receipt printer on a serial port (cyma.dll: portprint, opencash),
 * through which Utility.NoDriverPrint prints the ticket (template style 2, 免驱动打印) and Hardware.bll opens the
 * cash drawer. Built by 009_Utility's build with gcc into libcyma.so, copied beside every program and test that
 * uses Utility.dll (Mono finds it under the name cyma.dll). It drives no device: it keeps what it receives.
 *   portprint(text, com)  appends the text (UTF-8, as Mono passes it) to COM<com>.txt
 *   opencash(com)         appends one line "open <time>" to COM<com>.drawer and reports the drawer open (0)
 * The files go into the folder named by PRINTER_STANDIN_DIR, else into Printer/ beside libcyma.so.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

static FILE *port_file(int com, const char *suffix)
{
    char dir[4096], path[4200];
    const char *env = getenv("PRINTER_STANDIN_DIR");
    Dl_info info;
    if (env && *env) {
        snprintf(dir, sizeof dir, "%s", env);
    } else {
        char *slash;
        snprintf(dir, sizeof dir, "%s", dladdr((void *)port_file, &info) && info.dli_fname ? info.dli_fname : "./x");
        slash = strrchr(dir, '/');
        if (slash) *slash = 0; else snprintf(dir, sizeof dir, ".");
        strncat(dir, "/Printer", sizeof dir - strlen(dir) - 1);
    }
    mkdir(dir, 0777);
    snprintf(path, sizeof path, "%s/COM%d%s", dir, com, suffix);
    return fopen(path, "ab");
}

int portprint(const char *text, int com)
{
    FILE *f = port_file(com, ".txt");
    if (!f) return -1;
    if (text) fputs(text, f);
    fclose(f);
    return 0;
}

int opencash(int com)
{
    char when[32];
    time_t now = time(NULL);
    FILE *f = port_file(com, ".drawer");
    if (!f) return -1;
    strftime(when, sizeof when, "%Y-%m-%d %H:%M:%S", localtime(&now));
    fprintf(f, "open %s\n", when);
    fclose(f);
    return 0;
}
