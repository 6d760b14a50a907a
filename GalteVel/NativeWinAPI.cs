/*
 * Wraps the user32 window-long calls so callers can read and change a window's extended style.
 * SetWindowLong only reaches the native call when the platform reports Win32NT; anywhere else it
 * returns 0 and leaves the window unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace GalteVel
{
    public static class NativeWinAPI
    {
        /// <summary>
        /// Index passed as nIndex to address the extended style.
        /// </summary>
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_COMPOSITED = 0x02000000;

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLongNative(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Mono has no SetWindowLong; there the style is left as it is.
        /// </summary>
        public static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            // Skipped platforms also get 0, the value the native call returns on failure.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return 0;
            return SetWindowLongNative(hWnd, nIndex, dwNewLong);
        }
    }
}
