/* Stand-in for kernel32's QueryDosDevice, which exists only on Windows. It answers from a table
 * of drive letters and device names, one "C: \Device\HarddiskVolume2" pair a line, in the file
 * that QUERYDOSDEVICE_TABLE names. Loaded with LD_PRELOAD, since Mono maps kernel32.dll to its
 * own process. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

unsigned int QueryDosDevice(const char *name, char *target, int max)
{
    const char *path = getenv("QUERYDOSDEVICE_TABLE");
    FILE *table = path ? fopen(path, "r") : NULL;
    char line[1024], letter[64], device[960];
    unsigned int written = 0;

    while (table && !written && fgets(line, sizeof line, table)) {
        size_t length;

        if (sscanf(line, "%63s %959s", letter, device) != 2 || strcmp(letter, name) != 0)
            continue;
        /* The device name, then the two nulls that end the list. */
        length = strlen(device);
        if ((int)length + 2 > max)
            break;
        memcpy(target, device, length);
        target[length] = target[length + 1] = '\0';
        written = (unsigned int)length + 2;
    }
    if (table)
        fclose(table);
    return written;
}
