/*
 * Stand-in for SensorDll.dll, the 顶尖 PBX price-computing scale's library
 * that Utility.Scale.JJC_DJ_PBX (003_Utility/src/Utility/Class/Scale_JJC)
 * P/Invokes (ScaleFactory brand "3").  Built by Pos.csproj into the output as
 * libSensorDll.so; Pos.dll.config maps "SensorDll.dll" to it.
 *
 * The scale is the folder named by POS_DEVICES (stubs/devices/device.h): the
 * weight on it is read from the file "scale" (kg), what the program sends
 * (open with port and baud, close, zero, tare) is appended to scale.log.
 * __Open fails when no scale is connected (POS_DEVICES unset).  __GetWeight
 * answers as the PBX frame the caller splits at commas: "S,<sign>,<kg>"
 * (stable, "+" or "-", three decimals), an empty string while the port is
 * closed.
 */
#include <stdint.h>
#include "../devices/device.h"

static int opened;

int __Open(const char *port, int64_t baud)
{
    if (device_dir() == NULL)
        return 0;
    opened = 1;
    device_log("scale", "PBX open %s %lld", port != NULL ? port : "", (long long)baud);
    return 1;
}

int __Close(void)
{
    if (!opened)
        return 0;
    opened = 0;
    device_log("scale", "PBX close");
    return 1;
}

/* the returned string is freed by the caller (Mono frees it with free) */
char *__GetWeight(void)
{
    long long grams;
    char kg[64], frame[80];
    if (!opened || !device_weight(&grams))
        return strdup("");
    format_kg(kg, sizeof kg, grams < 0 ? -grams : grams, 0);
    snprintf(frame, sizeof frame, "S,%c,%s", grams < 0 ? '-' : '+', kg);
    return strdup(frame);
}

uint64_t __uCleart(void)
{
    if (!opened)
        return 1;
    device_log("scale", "PBX zero");
    return 0;
}

uint64_t __udeTare(void)
{
    if (!opened)
        return 1;
    device_log("scale", "PBX tare");
    return 0;
}
