using System;
using System.Runtime.InteropServices;

namespace Almenix.Opr.Core
{
    /// <summary>
    /// Hides or shows the Windows shell's taskbar window. Where there is no such shell there is no
    /// taskbar to hide, and the calls return.
    /// </summary>
    public static class KioskModeUtil
    {
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int command);

        public static void HideTaskbar()
        {
            SetTaskbarVisibility(SW_HIDE);
        }

        public static void ShowTaskbar()
        {
            SetTaskbarVisibility(SW_SHOW);
        }

        private static void SetTaskbarVisibility(int command)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            IntPtr taskbar = FindWindow("Shell_TrayWnd", null);
            if (taskbar != IntPtr.Zero)
                ShowWindow(taskbar, command);
        }
    }
}
