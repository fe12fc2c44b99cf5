/* Stand-in, not the real thing: the few winusb.dll, setupapi.dll and kernel32.dll functions that
 * Module1 imports, with a plain stand-in of the programmer behind them, for machines that have
 * neither Windows' USB stack nor the programmer. src/App.config maps the three DLL names to this
 * library under Mono.
 *
 * The programmer's state is a text file, one "name value" a line, whose path the environment
 * variable PROGRAMMER_STANDIN names; unset or no file means that no programmer is attached. It is
 * read at each request and written back when a setting is written. Once asked to start its
 * bootloader, the programmer of that file is gone for the rest of the process. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;

typedef struct {
  uint32_t cbSize;
  unsigned char interfaceClassGuid[16];
  uint32_t flags;
  void *reserved;
} SP_DEVICE_INTERFACE_DATA;

typedef struct __attribute__((packed)) {
  uint8_t requestType, request;
  uint16_t value, index, length;
} WINUSB_SETUP_PACKET;

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_GEN_FAILURE 31
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_DEVICE_NOT_CONNECTED 1167

/* Module1's interface GUID, 056bd251-a0f3-4412-9bc2-47f0d750b915, as it lies in memory. */
static const unsigned char interfaceGuid[16] = {
  0x51, 0xd2, 0x6b, 0x05, 0xf3, 0xa0, 0x12, 0x44, 0x9b, 0xc2, 0x47, 0xf0, 0xd7, 0x50, 0xb9, 0x15
};
static const char devicePath[] = "\\\\?\\usb#programmer-stand-in";

/* Setting ids are indexes here: the first eight can be written, the first eleven read. */
static const char *names[] = {
  "ispFrequencyType", "targetVccMinimum", "targetVccMaximumRange", "lineAIdentity", "lineBIdentity",
  "hardwareVersion", "softwareVersionMajor", "softwareVersionMinor", "targetVccMeasuredMinimum",
  "targetVccMeasuredMaximum", "programmingError", "firmwareVersionMajor", "firmwareVersionMinor"
};
#define VALUES 13
#define READABLE 11
#define WRITABLE 8
enum { FIRMWARE_MAJOR = 11, FIRMWARE_MINOR = 12 };

struct state {
  char serialNumber[64];
  int value[VALUES];
};

static char rebooted[4096];
static intptr_t lastHandle;

static const char *statePath(void)
{
  const char *path = getenv("PROGRAMMER_STANDIN");
  return path && strcmp(path, rebooted) ? path : NULL;
}

/* Reads the programmer's state; 0, with the error set, when no programmer is attached. */
static int load(struct state *s)
{
  const char *path = statePath();
  FILE *f = path ? fopen(path, "r") : NULL;
  char line[256], name[64], value[64];
  int i;

  if (!f) {
    errno = ERROR_DEVICE_NOT_CONNECTED;
    return 0;
  }
  memset(s, 0, sizeof *s);
  while (fgets(line, sizeof line, f))
    if (sscanf(line, "%63s %63s", name, value) == 2) {
      if (!strcmp(name, "serialNumber"))
        strcpy(s->serialNumber, value);
      for (i = 0; i < VALUES; i++)
        if (!strcmp(name, names[i]))
          s->value[i] = (int)strtol(value, NULL, 0);
    }
  fclose(f);
  return 1;
}

static int save(const struct state *s)
{
  FILE *f = fopen(statePath(), "w");
  int i;

  if (!f) {
    errno = ERROR_DEVICE_NOT_CONNECTED;
    return 0;
  }
  fprintf(f, "serialNumber %s\n", s->serialNumber);
  for (i = 0; i < VALUES; i++)
    fprintf(f, "%s %d\n", names[i], s->value[i]);
  return fclose(f) == 0;
}

static void *newHandle(void)
{
  return (void *)++lastHandle;
}

/* setupapi.dll */

void *SetupDiGetClassDevsW(const void *classGuid, const uint16_t *enumerator, void *hwndParent, uint32_t flags)
{
  return newHandle();
}

BOOL SetupDiEnumDeviceInterfaces(void *deviceInfoSet, void *deviceInfoData, const unsigned char *guid,
                                 uint32_t memberIndex, SP_DEVICE_INTERFACE_DATA *data)
{
  struct state s;

  if (memberIndex != 0 || memcmp(guid, interfaceGuid, 16) || !load(&s)) {
    errno = ERROR_NO_MORE_ITEMS;
    return 0;
  }
  memcpy(data->interfaceClassGuid, interfaceGuid, 16);
  data->flags = 1; /* SPINT_ACTIVE */
  return 1;
}

BOOL SetupDiGetDeviceInterfaceDetailW(void *deviceInfoSet, SP_DEVICE_INTERFACE_DATA *data, unsigned char *detail,
                                      uint32_t detailSize, uint32_t *requiredSize, void *deviceInfoData)
{
  uint16_t *path = (uint16_t *)(detail + 4);
  size_t i;

  *requiredSize = 4 + 2 * sizeof devicePath;
  if (detailSize < *requiredSize) {
    errno = ERROR_INSUFFICIENT_BUFFER;
    return 0;
  }
  for (i = 0; i < sizeof devicePath; i++)
    path[i] = (unsigned char)devicePath[i];
  return 1;
}

BOOL SetupDiDestroyDeviceInfoList(void *deviceInfoSet)
{
  return 1;
}

/* kernel32.dll */

void *CreateFileW(const uint16_t *fileName, uint32_t desiredAccess, uint32_t shareMode, void *securityAttributes,
                  uint32_t creationDisposition, uint32_t flagsAndAttributes, void *templateFile)
{
  struct state s;
  size_t i;

  for (i = 0; i < sizeof devicePath && fileName[i] == (unsigned char)devicePath[i]; i++)
    ;
  if (i < sizeof devicePath || !load(&s)) {
    errno = ERROR_FILE_NOT_FOUND;
    return (void *)-1;
  }
  return newHandle();
}

BOOL CloseHandle(void *handle)
{
  return 1;
}

/* winusb.dll */

BOOL WinUsb_Initialize(void *deviceHandle, void **interfaceHandle)
{
  struct state s;

  if (!load(&s))
    return 0;
  *interfaceHandle = newHandle();
  return 1;
}

BOOL WinUsb_Free(void *interfaceHandle)
{
  return 1;
}

BOOL WinUsb_GetDescriptor(void *interfaceHandle, uint8_t type, uint8_t index, uint16_t languageId,
                          uint8_t *buffer, uint32_t bufferLength, uint32_t *lengthTransferred)
{
  struct state s;
  uint8_t d[255] = { 0 };
  size_t i, n;

  *lengthTransferred = 0;
  if (!load(&s))
    return 0;
  if (type == 1 && index == 0) {
    /* Device descriptor: bcdDevice is the firmware version, and string 3 the serial number. */
    uint8_t device[18] = { 18, 1, 0x00, 0x02, 0xFF, 0, 0, 64, 0, 0, 0, 0,
                           (uint8_t)s.value[FIRMWARE_MINOR], (uint8_t)s.value[FIRMWARE_MAJOR], 0, 0, 3, 1 };
    memcpy(d, device, n = sizeof device);
  } else if (type == 3 && index == 3) {
    for (i = 0; s.serialNumber[i]; i++)
      d[2 + 2 * i] = (uint8_t)s.serialNumber[i];
    d[0] = (uint8_t)(n = 2 + 2 * i);
    d[1] = 3;
  } else {
    errno = ERROR_GEN_FAILURE;
    return 0;
  }
  memcpy(buffer, d, *lengthTransferred = n < bufferLength ? n : bufferLength);
  return 1;
}

BOOL WinUsb_ControlTransfer(void *interfaceHandle, WINUSB_SETUP_PACKET setup, uint8_t *buffer,
                            uint32_t bufferLength, uint32_t *lengthTransferred, void *overlapped)
{
  struct state s;

  *lengthTransferred = 0;
  if (!load(&s))
    return 0;
  if (setup.requestType == 0xC0 && setup.request == 0x81 && setup.index < READABLE && bufferLength >= 1) {
    buffer[0] = (uint8_t)s.value[setup.index];
    *lengthTransferred = 1;
    return 1;
  }
  if (setup.requestType == 0x40 && setup.request == 0x82 && setup.index < WRITABLE) {
    s.value[setup.index] = setup.value & 0xFF;
    return save(&s);
  }
  if (setup.requestType == 0x40 && setup.request == 0xFF) {
    strncpy(rebooted, statePath(), sizeof rebooted - 1);
    return 1;
  }
  errno = ERROR_GEN_FAILURE;
  return 0;
}
