/*
 * Stand-in for pos_ad_dll.dll, the 托利多 PC scale's (FreshWay / iSmart)
 * weighing-board library that Utility.Scale.JJC_TLD_PC
 * (003_Utility/src/Utility/Class/Scale_JJC) P/Invokes (ScaleFactory brands
 * "7" and "8").  Built by Pos.csproj into the output as libpos_ad_dll.so;
 * Pos.dll.config maps "pos_ad_dll.dll" to it.
 *
 * The scale is the folder named by POS_DEVICES (stubs/devices/device.h): the
 * weight on it is read from the file "scale" (kg), what the program sends
 * (zero, tare with its value) is appended to scale.log.  Every call returns 0
 * when done, -1 when no scale is connected (POS_DEVICES unset).  The strings
 * come and go by reference (char **): a new string replaces the caller's
 * (which is freed; Mono frees the new one).
 *   read_baseinfo_stdcall  the board's description: "TOLEDO PC <folder>"
 *   read_standard_stdcall  the weight frame: "ST" (stable), the weight in kg
 *                          in 7 characters ("001.050") and the unit "kg"
 */
#include "../devices/device.h"

static void answer(char **buf, const char *text)
{
    if (buf == NULL)
        return;
    free(*buf);
    *buf = strdup(text);
}

int read_baseinfo_stdcall(char **buf)
{
    char info[4200];
    const char *dir = device_dir();
    if (dir == NULL)
        return -1;
    snprintf(info, sizeof info, "TOLEDO PC %s", dir);
    answer(buf, info);
    return 0;
}

int read_standard_stdcall(char **buf)
{
    long long grams;
    char kg[64], frame[80];
    if (!device_weight(&grams)) {
        answer(buf, "");
        return -1;
    }
    format_kg(kg, sizeof kg, grams, 7);
    snprintf(frame, sizeof frame, "ST%skg", kg);
    answer(buf, frame);
    return 0;
}

int send_zero_stdcall(void)
{
    return device_log("scale", "TLD zero") ? 0 : -1;
}

int send_tare_stdcall(char **buf)
{
    return device_log("scale", "TLD tare %s", buf != NULL && *buf != NULL ? *buf : "") ? 0 : -1;
}
