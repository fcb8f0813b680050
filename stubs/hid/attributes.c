/* Stand-in for hid.dll: HidD_GetAttributes, HidD_GetPreparsedData, HidP_GetCaps and
 * HidD_FreePreparsedData, the calls DeviceInfo.Query makes on a handle that CreateFile opened on a
 * device path of the setupapi stand-in ("/dev/hidrawN"). The answers come from what Linux knows
 * of that device: vendor and product from /sys/class/hidraw/hidrawN/device/uevent (HID_ID), the
 * version from the USB device's bcdDevice, and the capabilities (first top-level collection's
 * usage and usage page, report lengths, collection count) from its report descriptor. HIDRAW_CLASS,
 * where a test sets it, stands for /sys/class/hidraw, as in the setupapi stand-in. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

struct hid_attributes {              /* HIDD_ATTRIBUTES */
    uint32_t size;
    uint16_t vendor_id, product_id, version_number;
};

struct hid_caps {                    /* HIDP_CAPS */
    uint16_t usage, usage_page;
    uint16_t input_report_length, output_report_length, feature_report_length;
    uint16_t reserved[17];
    uint16_t link_collection_nodes;
    uint16_t counts[9];
};

/* The sysfs folder of the hidraw device behind the handle, or 0. */
static int device_folder(void *handle, char *folder, size_t size)
{
    char link[64], target[256];
    ssize_t n;
    const char *name, *root = getenv("HIDRAW_CLASS");

    snprintf(link, sizeof link, "/proc/self/fd/%d", (int)(intptr_t)handle);
    n = readlink(link, target, sizeof target - 1);
    if (n <= 0)
        return 0;
    target[n] = '\0';
    name = strrchr(target, '/');
    if (name == NULL || strncmp(name + 1, "hidraw", 6) != 0)
        return 0;
    snprintf(folder, size, "%s/%s/device", root ? root : "/sys/class/hidraw", name + 1);
    return 1;
}

int HidD_GetAttributes(void *handle, struct hid_attributes *attributes)
{
    char folder[300], path[340], line[256];
    unsigned int bus, vendor, product, version = 0;
    int found = 0;
    FILE *f;

    if (!device_folder(handle, folder, sizeof folder))
        return 0;
    snprintf(path, sizeof path, "%s/uevent", folder);
    if ((f = fopen(path, "r")) == NULL)
        return 0;
    while (!found && fgets(line, sizeof line, f) != NULL)
        found = sscanf(line, "HID_ID=%x:%x:%x", &bus, &vendor, &product) == 3;
    fclose(f);
    if (!found)
        return 0;
    snprintf(path, sizeof path, "%s/../../bcdDevice", folder);
    if ((f = fopen(path, "r")) != NULL) {
        if (fscanf(f, "%x", &version) != 1)
            version = 0;
        fclose(f);
    }
    attributes->size = sizeof *attributes;
    attributes->vendor_id = (uint16_t)vendor;
    attributes->product_id = (uint16_t)product;
    attributes->version_number = (uint16_t)version;
    return 1;
}

/* Reads the report descriptor into the capabilities. */
static void parse_descriptor(const unsigned char *d, int length, struct hid_caps *caps)
{
    /* global state (usage page, report size, id, count) with a push/pop stack */
    uint32_t globals[4] = { 0 }, stack[8][4];
    uint32_t bits[3][256] = { { 0 } }, usage = 0;
    int depth = 0, top = 0, pos = 0;

    while (pos < length) {
        unsigned char prefix = d[pos];
        int size = (prefix & 3) == 3 ? 4 : (prefix & 3);
        int type = (prefix >> 2) & 3, tag = prefix >> 4;
        uint32_t value = 0;
        if (prefix == 0xFE) { /* long item */
            pos += 3 + (pos + 1 < length ? d[pos + 1] : 0);
            continue;
        }
        for (int i = 0; i < size && pos + 1 + i < length; i++)
            value |= (uint32_t)d[pos + 1 + i] << (8 * i);
        pos += 1 + size;

        if (type == 1) {             /* global */
            if (tag == 0) globals[0] = value;
            else if (tag == 7) globals[1] = value;
            else if (tag == 8) globals[2] = value & 0xFF;
            else if (tag == 9) globals[3] = value;
            else if (tag == 10 && top < 8) memcpy(stack[top++], globals, sizeof globals);
            else if (tag == 11 && top > 0) memcpy(globals, stack[--top], sizeof globals);
        } else if (type == 2) {      /* local */
            if (tag == 0) usage = value;
        } else if (type == 0) {      /* main */
            int kind = tag == 8 ? 0 : tag == 9 ? 1 : tag == 11 ? 2 : -1;
            if (kind >= 0) {
                bits[kind][globals[2]] += globals[1] * globals[3];
            } else if (tag == 10) {
                if (depth == 0 && caps->link_collection_nodes == 0) {
                    caps->usage = (uint16_t)(usage & 0xFFFF);
                    caps->usage_page = (uint16_t)globals[0];
                }
                caps->link_collection_nodes++;
                depth++;
            } else if (tag == 12 && depth > 0) {
                depth--;
            }
            usage = 0;
        }
    }
    for (int kind = 0; kind < 3; kind++) {
        uint32_t longest = 0;
        for (int id = 0; id < 256; id++)
            if ((bits[kind][id] + 7) / 8 > longest)
                longest = (bits[kind][id] + 7) / 8;
        /* lengths include the report ID byte, which is 0 where the device has no IDs */
        uint16_t bytes = longest ? (uint16_t)(longest + 1) : 0;
        if (kind == 0) caps->input_report_length = bytes;
        else if (kind == 1) caps->output_report_length = bytes;
        else caps->feature_report_length = bytes;
    }
}

int HidD_GetPreparsedData(void *handle, void **preparsed)
{
    char folder[300], path[340];
    unsigned char descriptor[4096];
    struct hid_caps *caps;
    size_t length;
    FILE *f;

    if (!device_folder(handle, folder, sizeof folder))
        return 0;
    snprintf(path, sizeof path, "%s/report_descriptor", folder);
    if ((f = fopen(path, "rb")) == NULL)
        return 0;
    length = fread(descriptor, 1, sizeof descriptor, f);
    fclose(f);
    caps = calloc(1, sizeof *caps);
    parse_descriptor(descriptor, (int)length, caps);
    *preparsed = caps;
    return 1;
}

int HidP_GetCaps(const struct hid_caps *preparsed, struct hid_caps *caps)
{
    if (preparsed == NULL)
        return (int)0xC0110001; /* HIDP_STATUS_INVALID_PREPARSED_DATA */
    *caps = *preparsed;
    return 0x00110000;          /* HIDP_STATUS_SUCCESS */
}

int HidD_FreePreparsedData(void **preparsed)
{
    free(*preparsed);
    *preparsed = NULL;
    return 1;
}
