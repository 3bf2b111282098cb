/*
 * Declares the user32.dll functions that VirtualDesktopsDialog calls to list, test, hide and show
 * top-level windows and to register the global shortcuts it receives as WM_HOTKEY, each a bare
 * P/Invoke with no managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace BRILEBEX.VirtualDesktops
{
    /// <summary>
    /// The user32.dll calls the desktops window makes on Windows.
    /// </summary>
    internal static class NativeMethods
    {
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowTextLength(IntPtr hWnd);

        /// <summary>
        /// Returns the thread id, while processId gets the owning process, which SwitchTo compares
        /// with its own so the program never hides its own windows.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int processId);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);
    }
}
