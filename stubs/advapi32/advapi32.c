/*
 * Stand-in for the Windows advapi32.dll registry functions RegOpenKeyA,
 * RegEnumValueA and RegCloseKey, which Utility.SystemUtil.GetSerialPortNames
 * (003_Utility/src/Utility/Class/SystemUtil.cs) P/Invokes to list the serial
 * ports from HKEY_LOCAL_MACHINE\Hardware\DEVICEMAP\SERIALCOMM.  Built by
 * Pos.csproj into the output as libadvapi32.so; Pos.dll.config maps
 * "advapi32.dll" to it.
 *
 * That key is the only one: its values are this machine's serial ports, each
 * named "\Device\<name>" with the port's path as data (what Mono's SerialPort
 * opens): the serial devices under /sys/class/tty (ttyS* only where a UART is
 * there, ttyUSB*, ttyACM*, ...) and the terminals in the devices' folder
 * POS_DEVICES (stubs/devices/device.h), where a test or a try puts the end of
 * a socat pseudo-terminal pair for the program.  The list is taken when the
 * key is opened.  Other keys are not found (ERROR_FILE_NOT_FOUND).
 */
#include <dirent.h>
#include <stdint.h>
#include <strings.h>
#include "../devices/device.h"

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define HKEY_LOCAL_MACHINE 0x80000002u
#define KEYS 16
#define FIRST_KEY 0x100

static struct {
    int open;
    int count;
    char **paths;
} keys[KEYS];

static int by_name(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

static void add(char ***paths, int *count, const char *path)
{
    *paths = realloc(*paths, (*count + 1) * sizeof **paths);
    (*paths)[(*count)++] = strdup(path);
}

/* a tty under /sys/class/tty that is a serial device with hardware behind it */
static int is_serial(const char *name)
{
    char path[512];
    struct stat st;
    snprintf(path, sizeof path, "/sys/class/tty/%s/device/driver", name);
    if (stat(path, &st) != 0)
        return 0;
    if (strncmp(name, "ttyS", 4) == 0) {
        snprintf(path, sizeof path, "/sys/class/tty/%s/type", name);
        FILE *f = fopen(path, "r");
        int type = 0;
        if (f != NULL) {
            if (fscanf(f, "%d", &type) != 1)
                type = 0;
            fclose(f);
        }
        return type != 0;
    }
    return 1;
}

static int serial_ports(char ***paths)
{
    int count = 0;
    char path[4096];
    struct stat st;
    struct dirent *e;
    *paths = NULL;
    DIR *d = opendir("/sys/class/tty");
    while (d != NULL && (e = readdir(d)) != NULL) {
        snprintf(path, sizeof path, "/dev/%s", e->d_name);
        if (e->d_name[0] != '.' && is_serial(e->d_name) && stat(path, &st) == 0)
            add(paths, &count, path);
    }
    if (d != NULL)
        closedir(d);
    const char *dir = device_dir();
    d = dir != NULL ? opendir(dir) : NULL;
    while (d != NULL && (e = readdir(d)) != NULL) {
        snprintf(path, sizeof path, "%s/%s", dir, e->d_name);
        if (e->d_name[0] != '.' && stat(path, &st) == 0 && S_ISCHR(st.st_mode))
            add(paths, &count, path);
    }
    if (d != NULL)
        closedir(d);
    qsort(*paths, count, sizeof **paths, by_name);
    return count;
}

int RegOpenKeyA(uint32_t key, const char *subkey, int *result)
{
    if (key != HKEY_LOCAL_MACHINE || subkey == NULL || strcasecmp(subkey, "Hardware\\DEVICEMAP\\SERIALCOMM") != 0)
        return ERROR_FILE_NOT_FOUND;
    for (int i = 0; i < KEYS; i++) {
        if (!keys[i].open) {
            keys[i].open = 1;
            keys[i].count = serial_ports(&keys[i].paths);
            *result = FIRST_KEY + i;
            return ERROR_SUCCESS;
        }
    }
    return ERROR_FILE_NOT_FOUND;
}

int RegEnumValueA(int key, int index, char *name, int *name_size, int reserved, int type, char *data, int *data_size)
{
    int i = key - FIRST_KEY;
    if (i < 0 || i >= KEYS || !keys[i].open)
        return ERROR_INVALID_HANDLE;
    if (index < 0 || index >= keys[i].count)
        return ERROR_NO_MORE_ITEMS;
    const char *path = keys[i].paths[index];
    const char *base = strrchr(path, '/') + 1;
    int name_len = (int)strlen(base) + 8, data_len = (int)strlen(path) + 1;
    if (*name_size <= name_len || *data_size < data_len) {
        *data_size = data_len;
        return ERROR_MORE_DATA;
    }
    snprintf(name, *name_size, "\\Device\\%s", base);
    *name_size = name_len;
    memcpy(data, path, data_len);
    *data_size = data_len;
    return ERROR_SUCCESS;
}

int RegCloseKey(int key)
{
    int i = key - FIRST_KEY;
    if (i < 0 || i >= KEYS || !keys[i].open)
        return ERROR_INVALID_HANDLE;
    for (int j = 0; j < keys[i].count; j++)
        free(keys[i].paths[j]);
    free(keys[i].paths);
    keys[i].paths = NULL;
    keys[i].count = 0;
    keys[i].open = 0;
    return ERROR_SUCCESS;
}
