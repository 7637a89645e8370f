/*
 * Native stand-in for the 容大 (RD) scale driver rtscaledrv.dll that the scale tool (007_JalriMexCcTool,
 * ScaleModelRDBLL) calls. Built by the tool's build with gcc into libccscale.so and mapped by the Mono dllmap
 * in JalriMex.CcTool.exe.config. It talks to no scale: it records every call and every PLU record it is given,
 * one line each, in the file named by CCSCALE_RECORD (default: ccscale.log in the current directory).
 */
#include <stdio.h>
#include <stdlib.h>

/* One PLU record as the tool's JalriMex.CcTool.Model.PLU lays it out. */
typedef struct {
    char Name[40];
    int LFCode;
    char Code[20];
    int BarCode, UnitPrice, WeightUnit, Deptment, Tare, ShlefTime, PackageType, PackageWeight, Tolerance;
    int Message1, Reserved, Reserved1, Message2, Reserved2, MultiLabel, Rebate, Account;
} PLU;

static FILE *record(void)
{
    const char *path = getenv("CCSCALE_RECORD");
    return fopen(path && *path ? path : "ccscale.log", "a");
}

int rtscaleConnectEx(const char *lfzk, const char *cfg, const char *ip)
{
    FILE *f;
    if (!ip || !*ip) return -1;
    if (!(f = record())) return -1;
    fprintf(f, "CONNECT\t%s\n", ip);
    fclose(f);
    return 0;
}

int rtscaleDisConnectEx(const char *ip)
{
    FILE *f = record();
    if (!f) return -1;
    fprintf(f, "DISCONNECT\t%s\n", ip ? ip : "");
    fclose(f);
    return 0;
}

/* The tool always hands over four records; a short last cluster repeats its last record. */
int rtscaleTransferPLUCluster(PLU *plu)
{
    int i;
    FILE *f = record();
    if (!f || !plu) return -1;
    for (i = 0; i < 4; i++)
        fprintf(f, "PLU\t%d\t%.20s\t%.40s\t%d\t%d\t%d\t%d\n", plu[i].LFCode, plu[i].Code, plu[i].Name,
                plu[i].UnitPrice, plu[i].WeightUnit, plu[i].Deptment, plu[i].ShlefTime);
    fclose(f);
    return 0;
}

int rtscaleTransferHotkey(int *table, int index)
{
    int i, n = index == 2 ? 224 : 84;
    FILE *f = record();
    if (!f || !table) return -1;
    fprintf(f, "HOTKEY\t%d", index);
    for (i = 0; i < n; i++) fprintf(f, "\t%d", table[i]);
    fprintf(f, "\n");
    fclose(f);
    return 0;
}
