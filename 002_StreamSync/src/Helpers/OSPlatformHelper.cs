/*
 * Maps the running OS to the device type sent at login. The checks run in order: Windows and Linux
 * map to their own values, OSX to Control360, and anything else to Other.
 */
using System.Runtime.InteropServices;
using SharedKernel.Domain.Enums;

namespace StreamSync.Helpers;

public static class OSPlatformHelper
{
    public static EDeviceType GetSystem()
    {
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            return EDeviceType.Windows;
        }
        else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        {
            return EDeviceType.Linux;
        }
        else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
        {
            return EDeviceType.Control360;
        }
        else
        {
            return EDeviceType.Other;
        }
    }
}
