/*
 * Printer stand-in: a plain replacement for the CD/DVD printer, its USB driver helper and the few
 * Win32 calls that DllCall declares, so the program's print code runs where no device can be had.
 * Mono loads it in place of usbhelper.dll, kernel32.dll, user32.dll and gdi32.dll through the
 * dllmap entries of the program's .config.
 *
 * It answers as the printer that USBComms talks to: command packets (0x1b and a letter) arrive on
 * PIPE02 and print data on PIPE00, and each command queues its reply for the next read on PIPE01.
 * It keeps the EEPROM, the carriage position and the disc's block between calls, reports the
 * carriage away from home (status 0x08) while it stands in the cartridge change position, and
 * writes each block of print data it receives as a PBM picture (192 dots high, one column each 24
 * bytes) into the folder that CDPRINTER_OUTPUT names.
 *
 * Settings (environment variables, read at each call):
 *   CDPRINTER_STATUS         status byte it reports (default 0)
 *   CDPRINTER_ERROR          error byte it reports, e.g. 0x40 no disc, 0x20 end of ribbon (default 0)
 *   CDPRINTER_FW             firmware revision "major.minor" (default 1.0)
 *   CDPRINTER_RIBBON         ribbon type (default 0)
 *   CDPRINTER_NOT_CONNECTED  when set to 1, the pipes cannot be opened
 *   CDPRINTER_OUTPUT         folder for the printed blocks (none written when unset)
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

#define INVALID_HANDLE_VALUE ((intptr_t)-1)
#define DATA_PIPE 1
#define REPLY_PIPE 2
#define COMMAND_PIPE 3
#define DEVICE 4

static unsigned char reply[8];
static unsigned int reply_length;
static unsigned char eeprom[256];
static short carriage_position;
static int changing_cartridge;
static short block;
static unsigned int blocks_printed;
static unsigned int print_datasize;

static int setting(const char *name, int fallback)
{
    const char *value = getenv(name);
    return value && *value ? (int)strtol(value, NULL, 0) : fallback;
}

static void revision(int *major, int *minor)
{
    const char *value = getenv("CDPRINTER_FW");
    *major = 1;
    *minor = 0;
    if (value && *value)
        sscanf(value, "%d.%d", major, minor);
}

static void queue(const unsigned char *bytes, unsigned int length)
{
    memcpy(reply, bytes, length);
    reply_length = length;
}

intptr_t open_file(const char *pipe)
{
    if (setting("CDPRINTER_NOT_CONNECTED", 0) == 1)
        return INVALID_HANDLE_VALUE;
    if (strcmp(pipe, "PIPE00") == 0)
        return DATA_PIPE;
    if (strcmp(pipe, "PIPE01") == 0)
        return REPLY_PIPE;
    if (strcmp(pipe, "PIPE02") == 0)
        return COMMAND_PIPE;
    return INVALID_HANDLE_VALUE;
}

intptr_t open_dev(void)
{
    return setting("CDPRINTER_NOT_CONNECTED", 0) == 1 ? INVALID_HANDLE_VALUE : DEVICE;
}

static void command(const unsigned char *packet, unsigned int length)
{
    static const unsigned char ack[] = { 0x55, 0x06 };
    unsigned char answer[6];
    int major, minor;
    unsigned int i;

    if (length < 2 || packet[0] != 0x1b)
    {
        static const unsigned char nak[] = { 0x55, 0x15 };
        queue(nak, 2);
        return;
    }
    switch (packet[1])
    {
    case 0x53: /* status request */
        answer[0] = 0xAA;
        answer[1] = 0x06;
        answer[2] = (unsigned char)(setting("CDPRINTER_STATUS", 0) | (changing_cartridge ? 0x08 : 0));
        answer[3] = (unsigned char)setting("CDPRINTER_ERROR", 0);
        answer[4] = 0; /* every rotation has finished by the time status is asked */
        answer[5] = 0;
        queue(answer, 6);
        return;
    case 0x71: /* firmware revision */
        revision(&major, &minor);
        answer[0] = 0xA5;
        answer[1] = 0x06;
        answer[2] = (unsigned char)major;
        answer[3] = (unsigned char)minor;
        queue(answer, 4);
        return;
    case 0x69: /* ribbon type */
        answer[0] = 0xA5;
        answer[1] = 0x06;
        answer[2] = (unsigned char)setting("CDPRINTER_RIBBON", 0);
        queue(answer, 3);
        return;
    case 0x4b: /* write EEPROM: address, count, values */
        for (i = 0; length >= 4 && i < packet[3] && 4 + i < length; i++)
            eeprom[(packet[2] + i) & 0xff] = packet[4 + i];
        break;
    case 0x54: /* rotate by whole blocks of 156 steps */
        if (length >= 5)
            block = (short)(block + (short)(packet[3] | (packet[4] << 8)) / 156);
        break;
    case 0x44: /* print information: start position and data size */
        if (length >= 9)
        {
            carriage_position = (short)(packet[3] | (packet[4] << 8));
            print_datasize = packet[5] | (packet[6] << 8) | (packet[7] << 16) | ((unsigned int)packet[8] << 24);
        }
        break;
    case 0x47: /* carriage to the cartridge change position */
        changing_cartridge = 1;
        break;
    case 0x48: /* cartridge changed: carriage home */
    case 0x4e: /* carriage home */
    case 0x49: /* reinitialize status: a new job starts at the first block */
        carriage_position = 0;
        changing_cartridge = 0;
        if (packet[1] == 0x49)
            block = 0;
        break;
    }
    queue(ack, 2);
}

static void save_block(const unsigned char *data, unsigned int length)
{
    const char *folder = getenv("CDPRINTER_OUTPUT");
    char path[4096];
    unsigned int columns = length / 24, x, y;
    FILE *file;

    blocks_printed++;
    if (!folder || !*folder || columns == 0)
        return;
    snprintf(path, sizeof path, "%s/print%03u-block%d.pbm", folder, blocks_printed, block);
    file = fopen(path, "wb");
    if (!file)
        return;
    fprintf(file, "P4\n# start position %d, data size %u\n%u 192\n", carriage_position, print_datasize, columns);
    for (y = 0; y < 192; y++)
    {
        unsigned char packed = 0;
        for (x = 0; x < columns; x++)
        {
            if ((data[x * 24 + y / 8] >> (7 - y % 8)) & 1)
                packed |= (unsigned char)(0x80 >> (x % 8));
            if (x % 8 == 7 || x == columns - 1)
            {
                fputc(packed, file);
                packed = 0;
            }
        }
    }
    fclose(file);
}

int WriteFile(intptr_t handle, const unsigned char *buffer, unsigned int length, unsigned int *written, void *overlapped)
{
    (void)overlapped;
    if (handle == COMMAND_PIPE)
        command(buffer, length);
    else if (handle == DATA_PIPE)
        save_block(buffer, length);
    else
        return 0;
    if (written)
        *written = length;
    return 1;
}

int ReadFile(intptr_t handle, unsigned char *buffer, unsigned int length, unsigned int *read, void *overlapped)
{
    unsigned int count;
    (void)overlapped;
    if (handle != REPLY_PIPE || reply_length == 0)
        return 0;
    count = length < reply_length ? length : reply_length;
    memcpy(buffer, reply, count);
    reply_length = 0;
    if (read)
        *read = count;
    return 1;
}

int CloseHandle(intptr_t handle)
{
    return handle != INVALID_HANDLE_VALUE;
}

int DeviceIoControl(intptr_t handle, unsigned int code, void *in, unsigned int in_size, unsigned char *out,
                    unsigned int out_size, unsigned int *returned, void *overlapped)
{
    int major, minor;
    (void)in;
    (void)in_size;
    (void)overlapped;
    if (handle != DEVICE || code != 0x220010 || out_size < 18)
        return 0;
    revision(&major, &minor);
    memset(out, 0, 18);
    out[0] = 18;           /* bLength */
    out[1] = 1;            /* bDescriptorType: device */
    out[2] = 0x10;         /* bcdUSB 1.10 */
    out[3] = 0x01;
    out[7] = 64;           /* bMaxPacketSize0 */
    out[8] = 0x34;         /* idVendor 0x1234 */
    out[9] = 0x12;
    out[10] = 0x01;        /* idProduct 0x0001 */
    out[11] = 0x00;
    out[12] = (unsigned char)minor; /* bcdDevice: the firmware revision */
    out[13] = (unsigned char)major;
    out[17] = 1;           /* bNumConfigurations */
    if (returned)
        *returned = 18;
    return 1;
}

int MessageBoxA(int window, const char *text, const char *caption, unsigned int type)
{
    (void)window;
    (void)type;
    fprintf(stderr, "%s: %s\n", caption ? caption : "", text ? text : "");
    return 1;
}

intptr_t CreateDC(const char *driver, const char *device, const char *output, void *init)
{
    (void)driver;
    (void)device;
    (void)output;
    (void)init;
    return 1;
}

int GetDeviceCaps(intptr_t dc, int index)
{
    (void)dc;
    if (index == 12)
        return 24; /* bits per pixel */
    if (index == 14)
        return 1;  /* colour planes */
    return 0;
}

int DeleteDC(intptr_t dc)
{
    return dc != 0;
}
