/*
 * Stand-in for PS1DLL.dll, the 顶尖 PS1X scale's library that
 * Utility.Scale.JJC_DJ_PS1X (003_Utility/src/Utility/Class/Scale_JJC)
 * P/Invokes (ScaleFactory brand "4").  Built by Pos.csproj into the output as
 * libPS1DLL.so; Pos.dll.config maps "PS1DLL.dll" to it.
 *
 * The scale is the folder named by POS_DEVICES (stubs/devices/device.h): the
 * weight on it is read from the file "scale" (kg), what the program sends
 * (create, open with port and baud, close, destroy) is appended to scale.log.
 * openport fails when no scale is connected (POS_DEVICES unset) or before
 * CreateComm.  GetWeight answers the weight in kg with three decimals
 * ("1.050"), an empty string while the port is closed.
 */
#include <stdint.h>
#include "../devices/device.h"

static int created, opened;

uint64_t CreateComm(void)
{
    created = 1;
    device_log("scale", "PS1X create");
    return 0;
}

uint64_t destoryComm(void)
{
    if (!created)
        return 1;
    created = 0;
    opened = 0;
    device_log("scale", "PS1X destroy");
    return 0;
}

int openport(const char *port, int64_t baud)
{
    if (!created || device_dir() == NULL)
        return 0;
    opened = 1;
    device_log("scale", "PS1X open %s %lld", port != NULL ? port : "", (long long)baud);
    return 1;
}

uint64_t closeport(void)
{
    if (!opened)
        return 1;
    opened = 0;
    device_log("scale", "PS1X close");
    return 0;
}

/* the returned string is freed by the caller (Mono frees it with free) */
char *GetWeight(void)
{
    long long grams;
    char kg[64];
    if (!opened || !device_weight(&grams))
        return strdup("");
    format_kg(kg, sizeof kg, grams, 0);
    return strdup(kg);
}
