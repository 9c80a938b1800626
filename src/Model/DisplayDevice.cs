/*
 * Mirrors the Win32 DISPLAY_DEVICE structure for EnumDisplayDevices, with sequential ANSI layout
 * and fixed-length strings sized to the native character arrays.
 */
using System.Runtime.InteropServices;

namespace TeldaDor.Model
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DisplayDevice
    {
        [MarshalAs(UnmanagedType.U4)]
        public int Cb;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceString;
        [MarshalAs(UnmanagedType.U4)]
        public int StateFlags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceKey;

        public DisplayDevice(int flags)
        {
            // Cb gets a placeholder first because a struct constructor may not use this until
            // every field is assigned; the real marshalled size is then stored, which the API
            // needs before filling the struct.
            Cb = 0;
            StateFlags = flags;
            DeviceName = new string(' ', 32);
            DeviceString = new string(' ', 128);
            DeviceID = new string(' ', 128);
            DeviceKey = new string(' ', 128);
            Cb = Marshal.SizeOf(this);
        }
    }
}
