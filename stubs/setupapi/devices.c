/* Stand-in for setupapi.dll: the device-interface enumeration DeviceInfo.Query uses, over the
 * HID devices Linux knows (/sys/class/hidraw). SetupDiGetClassDevs with the HID interface class
 * takes a snapshot of them; SetupDiEnumDeviceInterfaces walks it; SetupDiGetDeviceInterfaceDetail
 * gives an interface's device path ("/dev/hidrawN", which CreateFile opens) in the ANSI detail
 * structure, reporting the size it needs first; SetupDiDestroyDeviceInfoList frees the snapshot.
 * A test may set HIDRAW_CLASS to a folder that stands for /sys/class/hidraw; the device paths are
 * then that folder's entries. */
#include <dirent.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DIGCF_DEVICEINTERFACE 0x10
#define MAX_DEVICES 64

struct guid {
    uint32_t data1;
    uint16_t data2, data3;
    uint8_t data4[8];
};

struct interface_data {              /* SP_DEVICE_INTERFACE_DATA */
    uint32_t size;
    struct guid interface_class;
    uint32_t flags;
    uintptr_t reserved;
};

struct interface_detail {            /* SP_DEVICE_INTERFACE_DETAIL_DATA_A */
    uint32_t size;
    char device_path[1];
};

struct device_set {
    int count;
    char paths[MAX_DEVICES][272];
};

static const struct guid hid_interface = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };

static int by_name(const void *a, const void *b)
{
    return strcmp((const char *)a, (const char *)b);
}

void *SetupDiGetClassDevs(const struct guid *interface_class, const char *enumerator, void *parent, uint32_t flags)
{
    struct device_set *set = calloc(1, sizeof *set);
    DIR *dir;
    struct dirent *entry;
    const char *root = getenv("HIDRAW_CLASS");

    if (interface_class == NULL || memcmp(interface_class, &hid_interface, sizeof hid_interface) != 0
        || !(flags & DIGCF_DEVICEINTERFACE))
        return set;
    dir = opendir(root ? root : "/sys/class/hidraw");
    while (dir != NULL && (entry = readdir(dir)) != NULL && set->count < MAX_DEVICES)
        if (strncmp(entry->d_name, "hidraw", 6) == 0)
            snprintf(set->paths[set->count++], sizeof set->paths[0], "%s/%s", root ? root : "/dev", entry->d_name);
    if (dir != NULL)
        closedir(dir);
    qsort(set->paths, set->count, sizeof set->paths[0], by_name);
    return set;
}

int SetupDiEnumDeviceInterfaces(struct device_set *set, void *device_info, const struct guid *interface_class,
                                uint32_t index, struct interface_data *data)
{
    if (set == NULL || data == NULL || data->size != sizeof *data || index >= (uint32_t)set->count)
        return 0;
    data->interface_class = *interface_class;
    data->flags = 1; /* SPINT_ACTIVE */
    data->reserved = index + 1;
    return 1;
}

int SetupDiGetDeviceInterfaceDetail(struct device_set *set, const struct interface_data *data,
                                    struct interface_detail *detail, uint32_t detail_size,
                                    uint32_t *required_size, void *device_info)
{
    const char *path;
    uint32_t needed;

    if (set == NULL || data == NULL || data->reserved == 0 || data->reserved > (uintptr_t)set->count)
        return 0;
    path = set->paths[data->reserved - 1];
    needed = (uint32_t)(offsetof(struct interface_detail, device_path) + strlen(path) + 1);
    if (required_size != NULL)
        *required_size = needed;
    if (detail == NULL || detail_size < needed || detail->size != sizeof *detail)
        return 0;
    memcpy(detail->device_path, path, strlen(path) + 1);
    return 1;
}

int SetupDiDestroyDeviceInfoList(struct device_set *set)
{
    free(set);
    return 1;
}
