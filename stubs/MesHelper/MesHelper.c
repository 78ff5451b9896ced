/*
 * Stand-in for the factory MES vendor helper (MesHelper.dll, cdecl) and the MES server behind
 * it. Built with gcc to libMesHelper.so beside SLC1_N.exe; Mono maps the DllImport name
 * "MesHelper.dll" to it. Answers are computed from the input and from what was checked in/out
 * while the library is loaded: MesStart checks an SN in (refusing an empty SN or one already
 * checked out), MesEnd2 checks out an SN that was checked in.
 */
#include <stdio.h>
#include <string.h>

typedef int (*MESBackFunc)(char *data);

#define MAX_SN 4096
#define SN_LEN 128

static MESBackFunc logFunc;
static int nextHandle = 1;
static int flowCounter = 0;
static char snList[MAX_SN][SN_LEN];
static int snState[MAX_SN];   /* 1 checked in, 2 checked out */
static int snCount = 0;

static int find_sn(const char *sn)
{
    for (int i = 0; i < snCount; i++)
        if (strcmp(snList[i], sn) == 0) return i;
    return -1;
}

static int reply(char *info, int *len, int rc, const char *fmt, const char *a, const char *b)
{
    int cap = (info && len && *len > 0) ? *len : 0;
    if (cap > 0) snprintf(info, (size_t)cap, fmt, a, b);
    return rc;
}

int MesInit(MESBackFunc func, int *hMes, char *sInfo, int *infoLen)
{
    logFunc = func;
    *hMes = nextHandle++;
    return reply(sInfo, infoLen, 0, "{\"H_MSG\":\"MesHelper stand-in %s%s\"}", "1.0", "");
}

int MesStart(int hMes, const char *SN, const char *action, const char *tool, char *sInfo, int *infoLen)
{
    if (hMes == 0)
        return reply(sInfo, infoLen, -1, "{\"H_MSG\":\"MES未初始化%s%s\"}", "", "");
    if (SN == NULL || SN[0] == '\0')
        return reply(sInfo, infoLen, 0, "{\"H_MSG\":\"SN为空%s\",\"DATA\":\"{\\\"CSN\\\":\\\"%s\\\",\\\"G_CHECKFLOWID\\\":\\\"\\\"}\"}", "", "");
    if (strlen(SN) >= SN_LEN || strchr(SN, '"') || strchr(SN, '\\'))
        return reply(sInfo, infoLen, -1, "{\"H_MSG\":\"SN格式错误%s%s\"}", "", "");

    int i = find_sn(SN);
    if (i >= 0 && snState[i] == 2)
        return reply(sInfo, infoLen, 0, "{\"H_MSG\":\"SN已过站:%s\",\"DATA\":\"{\\\"CSN\\\":\\\"%s\\\",\\\"G_CHECKFLOWID\\\":\\\"\\\"}\"}", SN, SN);
    if (i < 0)
    {
        if (snCount >= MAX_SN)
            return reply(sInfo, infoLen, -1, "{\"H_MSG\":\"MES存储已满%s%s\"}", "", "");
        i = snCount++;
        strcpy(snList[i], SN);
    }
    snState[i] = 1;

    char flow[32];
    snprintf(flow, sizeof flow, "FLOW%06d", ++flowCounter);
    return reply(sInfo, infoLen, 0, "{\"H_MSG\":\"MES response:\",\"DATA\":\"{\\\"CSN\\\":\\\"%s\\\",\\\"G_CHECKFLOWID\\\":\\\"%s\\\"}\"}", SN, flow);
}

int MesEnd2(int hMes, const char *SN, const char *snType, const char *action, const char *tool,
            const char *errorCode, const char *allData, char *sInfo, int *infoLen)
{
    if (hMes == 0)
        return reply(sInfo, infoLen, -1, "{\"H_MSG\":\"MES未初始化%s%s\"}", "", "");
    int i = (SN && SN[0]) ? find_sn(SN) : -1;
    if (i < 0 || snState[i] != 1)
        return reply(sInfo, infoLen, 0, "{\"H_MSG\":\"出站失败\",\"G_NEXTWS\":\"SN未入站:%s%s\"}", SN ? SN : "", "");
    snState[i] = 2;
    if (errorCode && strcmp(errorCode, "0") == 0)
        return reply(sInfo, infoLen, 0, "{\"H_MSG\":\"MES response:\",\"G_NEXTWS\":\"测试PASS:%s%s\"}", SN, "");
    return reply(sInfo, infoLen, 0, "{\"H_MSG\":\"MES response:\",\"G_NEXTWS\":\"过站成功(NG):%s%s\"}", SN, "");
}
