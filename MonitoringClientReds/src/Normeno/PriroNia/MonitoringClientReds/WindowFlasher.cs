using System;
using System.Runtime.InteropServices;

namespace Normeno.PriroNia.MonitoringClientReds
{
    /// <summary>
    /// Flashes the caption and the taskbar button of a window through user32 (Windows only).
    /// </summary>
    public static class WindowFlasher
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct FLASHWINFO
        {
            public int cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public int uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool FlashWindowEx(ref FLASHWINFO pwfi);
    }
}
