/* Stand-in for the Windows device list calls of DeviceManagement (src/Program.cs):
 * the setupapi and advapi32 functions it P/Invokes, which don't exist on Linux. The program's .config maps
 * those DLLs here (Mono dllmap). The present devices are the instance ids listed in the environment variable
 * DASHBOARD_USB_DEVICES, "ID[=PORTNAME];ID...", e.g.
 *   USB\VID_0A12&PID_0001\5&1;BTH\MS_BTHBRB\7&1            a BT820 dongle and its radio
 *   FTDIBUS\VID_0403+PID_6001+A1\0000=/dev/ttyUSB0         a BT900 on a serial port (PortName)
 * No variable: no devices. Strings are UTF-8 (Mono's "ANSI" here), the registry value is UTF-16 as on Windows. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { int cbSize; unsigned char ClassGuid[16]; int DevInst; int Reserved; } SP_DEVINFO_DATA;
typedef struct { int count; char *id[64]; char *port[64]; } device_set;

void *SetupDiGetClassDevs(void *classGuid, const char *enumerator, void *hwnd, int flags)
{
    device_set *set = calloc(1, sizeof(device_set));
    const char *env = getenv("DASHBOARD_USB_DEVICES");
    char *list = strdup(env ? env : ""), *save = NULL;
    size_t n = enumerator ? strlen(enumerator) : 0;
    for (char *e = strtok_r(list, ";", &save); e && set->count < 64; e = strtok_r(NULL, ";", &save)) {
        char *eq = strchr(e, '=');
        if (eq) *eq = 0;
        if (n && (strncasecmp(e, enumerator, n) != 0 || e[n] != '\\')) continue;
        set->id[set->count] = strdup(e);
        set->port[set->count++] = eq ? strdup(eq + 1) : NULL;
    }
    free(list);
    return set;
}

int SetupDiEnumDeviceInfo(device_set *set, int index, SP_DEVINFO_DATA *data)
{
    if (!set || index < 0 || index >= set->count) return 0;
    memset(data->ClassGuid, 0, 16);
    data->DevInst = index;
    return 1;
}

static int copy_text(const char *text, char *buf, int size, int *required)
{
    int len = (int)strlen(text) + 1;
    if (required) *required = len;
    if (!buf || size < len) return 0;
    memcpy(buf, text, len);
    return 1;
}

int SetupDiGetDeviceInstanceId(device_set *set, SP_DEVINFO_DATA *data, char *buf, int size, int *required)
{
    return copy_text(set->id[data->DevInst], buf, size, required);
}

int SetupDiGetDeviceRegistryProperty(device_set *set, SP_DEVINFO_DATA *data, int property, int *type,
                                     char *buf, int size, int *required)
{
    if (type) *type = 1; /* REG_SZ */
    return copy_text(set->id[data->DevInst], buf, size, required);
}

int SetupDiDestroyDeviceInfoList(device_set *set)
{
    if (!set) return 0;
    for (int i = 0; i < set->count; i++) { free(set->id[i]); free(set->port[i]); }
    free(set);
    return 1;
}

/* The device's hardware key: only its PortName value. NULL when the device has no port. */
void *SetupDiOpenDevRegKey(device_set *set, SP_DEVINFO_DATA *data, unsigned scope, unsigned profile,
                           unsigned keyType, unsigned access)
{
    return set->port[data->DevInst] ? strdup(set->port[data->DevInst]) : NULL;
}

int RegQueryValueEx(char *key, const uint16_t *name, int reserved, uint32_t *type, uint8_t *data, uint32_t *size)
{
    const char *want = "PortName";
    for (int i = 0; want[i] || name[i]; i++)
        if (name[i] != (uint16_t)want[i]) return 2; /* ERROR_FILE_NOT_FOUND */
    uint32_t len = (uint32_t)(strlen(key) + 1) * 2;
    if (type) *type = 1;
    if (!data || *size < len) { *size = len; return 234; } /* ERROR_MORE_DATA */
    for (uint32_t i = 0; i < len / 2; i++) { data[2 * i] = (uint8_t)key[i]; data[2 * i + 1] = 0; }
    *size = len;
    return 0;
}

int RegCloseKey(char *key)
{
    free(key);
    return 0;
}
