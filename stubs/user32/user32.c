/*
 * Stand-in for the display enumeration of Windows' User32.dll, so that the tool runs under Mono
 * on Linux. It is not the real library: it reports two display devices, the second one primary,
 * and for the primary device only the modes listed in the text file that USER32_STUB_MODES names
 * (one "width height bits frequency" a line). With no file it reports no modes.
 * Build: gcc -shared -fPIC -o libUser32.so user32.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DISPLAY_DEVICE_PRIMARY_DEVICE 4

typedef struct
{
    unsigned int cb;
    char DeviceName[32];
    char DeviceString[128];
    unsigned int StateFlags;
    char DeviceID[128];
    char DeviceKey[128];
} DisplayDevice;

typedef struct
{
    char dmDeviceName[32];
    short dmSpecVersion;
    short dmDriverVersion;
    short dmSize;
    short dmDriverExtra;
    int dmFields;
    int dmPositionX;
    int dmPositionY;
    int dmDisplayOrientation;
    int dmDisplayFixedOutput;
    short dmColor;
    short dmDuplex;
    short dmYResolution;
    short dmTTOption;
    short dmCollate;
    char dmFormName[32];
    short dmLogPixels;
    int dmBitsPerPel;
    int dmPelsWidth;
    int dmPelsHeight;
    int dmDisplayFlags;
    int dmDisplayFrequency;
    int dmICMMethod;
    int dmICMIntent;
    int dmMediaType;
    int dmDitherType;
    int dmReserved1;
    int dmReserved2;
    int dmPanningWidth;
    int dmPanningHeight;
} DeviceMode;

static const char *deviceNames[] = { "\\\\.\\DISPLAY1", "\\\\.\\DISPLAY2" };
static const int primaryDevice = 1;

int EnumDisplayDevices(const char *device, unsigned int deviceNumber, DisplayDevice *displayDevice, unsigned int flags)
{
    if (deviceNumber >= sizeof(deviceNames) / sizeof(deviceNames[0]))
    {
        return 0;
    }
    strncpy(displayDevice->DeviceName, deviceNames[deviceNumber], sizeof(displayDevice->DeviceName));
    snprintf(displayDevice->DeviceString, sizeof(displayDevice->DeviceString), "Stand-in display %u", deviceNumber + 1);
    displayDevice->StateFlags = (deviceNumber == primaryDevice) ? DISPLAY_DEVICE_PRIMARY_DEVICE : 0;
    return 1;
}

int EnumDisplaySettings(const char *deviceName, int modeNumber, DeviceMode *deviceMode)
{
    const char *path = getenv("USER32_STUB_MODES");
    FILE *file;
    int width, height, bits, frequency;
    int found = 0;
    int line = 0;

    if (deviceName == NULL || strcmp(deviceName, deviceNames[primaryDevice]) != 0 || path == NULL || modeNumber < 0)
    {
        return 0;
    }
    file = fopen(path, "r");
    if (file == NULL)
    {
        return 0;
    }
    while (fscanf(file, "%d %d %d %d", &width, &height, &bits, &frequency) == 4)
    {
        if (line++ == modeNumber)
        {
            memset(deviceMode, 0, sizeof(DeviceMode));
            strncpy(deviceMode->dmDeviceName, deviceName, sizeof(deviceMode->dmDeviceName) - 1);
            deviceMode->dmSize = sizeof(DeviceMode);
            deviceMode->dmBitsPerPel = bits;
            deviceMode->dmPelsWidth = width;
            deviceMode->dmPelsHeight = height;
            deviceMode->dmDisplayFrequency = frequency;
            found = 1;
            break;
        }
    }
    fclose(file);
    return found;
}
