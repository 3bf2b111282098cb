// Stand-in for user32.dll, which Linux does not have: the members of src/NativeMethods.cs, compiled
// in its place when the build is not on Windows. They do the same work on the X server's top-level
// windows through libX11, and the hotkeys are key grabs on the root window.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BRILEBEX.VirtualDesktops
{
    internal static class NativeMethods
    {
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        private const string LibX11 = "libX11.so.6";
        private const int SW_HIDE = 0;
        private const int WM_HOTKEY = 0x0312;
        private const int KeyPress = 2;
        private const int GrabModeAsync = 1;
        private static readonly IntPtr XA_ATOM = (IntPtr)4;
        /// <summary>The X modifier masks for MOD_ALT, MOD_CONTROL, MOD_SHIFT and MOD_WIN, in that order.</summary>
        private static readonly uint[] modifierMasks = { 8, 4, 1, 0x40 };
        private const uint AllModifierMasks = 8 | 4 | 1 | 0x40;

        private static IntPtr display = XOpenDisplay(IntPtr.Zero);
        private static List<HotKeyGrab> grabs = new List<HotKeyGrab>();
        private static Timer keyTimer;

        private class HotKeyGrab
        {
            public IntPtr Window;
            public int Id;
            public int Keycode;
            public uint Mask;
        }

        public static bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam)
        {
            foreach (IntPtr window in Children(XDefaultRootWindow(display)))
            {
                if (!lpEnumFunc(window, lParam))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsWindowVisible(IntPtr hWnd)
        {
            XWindowAttributes attributes;
            return XGetWindowAttributes(display, hWnd, out attributes) != 0 && attributes.map_state != 0;
        }

        /// <summary>
        /// The length of the title in WM_NAME. A panel (_NET_WM_WINDOW_TYPE_DOCK), such as the one
        /// that holds the tray icon, has none, as Windows' own taskbar has none, so it stays shown.
        /// </summary>
        public static int GetWindowTextLength(IntPtr hWnd)
        {
            IntPtr name;
            // Only WM_NAME is read, through XFetchName, so a window titled only in _NET_WM_NAME
            // counts as untitled here and SwitchTo leaves it shown, while on Windows
            // GetWindowTextLength counts any window's title.
            if (IsPanel(hWnd) || XFetchName(display, hWnd, out name) == 0 || name == IntPtr.Zero)
            {
                return 0;
            }
            int length = Marshal.PtrToStringAnsi(name).Length;
            XFree(name);
            return length;
        }

        private static bool IsPanel(IntPtr window)
        {
            IntPtr type, count, bytesAfter, data;
            int format;
            XGetWindowProperty(display, window, XInternAtom(display, "_NET_WM_WINDOW_TYPE", false), IntPtr.Zero, (IntPtr)1, false,
                XA_ATOM, out type, out format, out count, out bytesAfter, out data);
            if (data == IntPtr.Zero)
            {
                return false;
            }
            bool panel = count != IntPtr.Zero && Marshal.ReadIntPtr(data) == XInternAtom(display, "_NET_WM_WINDOW_TYPE_DOCK", false);
            XFree(data);
            return panel;
        }

        /// <summary>
        /// Only this program's windows are known by their process: a window, or its child, that
        /// is the handle of one of its controls. Any other window answers process 0.
        /// </summary>
        public static int GetWindowThreadProcessId(IntPtr hWnd, out int processId)
        {
            bool ours = Control.FromHandle(hWnd) != null;
            foreach (IntPtr child in Children(hWnd))
            {
                ours |= Control.FromHandle(child) != null;
            }
            processId = ours ? Process.GetCurrentProcess().Id : 0;
            // This stub always returns 0, where Windows returns the id of the thread that made the
            // window.
            return 0;
        }

        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            bool wasVisible = IsWindowVisible(hWnd);
            if (nCmdShow == SW_HIDE)
            {
                XUnmapWindow(display, hWnd);
            }
            else
            {
                XMapWindow(display, hWnd);
            }
            XFlush(display);
            return wasVisible;
        }

        public static bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk)
        {
            HotKeyGrab grab = new HotKeyGrab();
            grab.Window = hWnd;
            grab.Id = id;
            grab.Keycode = XKeysymToKeycode(display, XStringToKeysym(((Keys)vk).ToString()));
            for (int bit = 0; bit < modifierMasks.Length; bit++)
            {
                if ((fsModifiers & (1 << bit)) != 0)
                {
                    grab.Mask |= modifierMasks[bit];
                }
            }
            if (grab.Keycode == 0)
            {
                return false;
            }
            // The grab is sent without waiting for an answer, so true comes back even when the X
            // server refuses a key another client has grabbed and reports that later as an error,
            // while Windows' RegisterHotKey returns false for a shortcut already taken.
            XGrabKey(display, grab.Keycode, grab.Mask, XDefaultRootWindow(display), true, GrabModeAsync, GrabModeAsync);
            XFlush(display);
            grabs.Add(grab);

            if (keyTimer == null)
            {
                // Reads the grabbed key presses on the UI thread, as Windows posts WM_HOTKEY.
                keyTimer = new Timer();
                keyTimer.Interval = 50;
                keyTimer.Tick += new EventHandler(keyTimer_Tick);
                keyTimer.Start();
            }
            return true;
        }

        public static bool UnregisterHotKey(IntPtr hWnd, int id)
        {
            foreach (HotKeyGrab grab in grabs)
            {
                if (grab.Window == hWnd && grab.Id == id)
                {
                    XUngrabKey(display, grab.Keycode, grab.Mask, XDefaultRootWindow(display));
                    XFlush(display);
                    grabs.Remove(grab);
                    return true;
                }
            }
            return false;
        }

        private static void keyTimer_Tick(object sender, EventArgs e)
        {
            while (XPending(display) > 0)
            {
                XKeyEvent key;
                XNextEvent(display, out key);
                if (key.type != KeyPress)
                {
                    continue;
                }
                foreach (HotKeyGrab grab in grabs.ToArray())
                {
                    if (grab.Keycode == key.keycode && grab.Mask == (key.state & AllModifierMasks))
                    {
                        Message m = Message.Create(grab.Window, WM_HOTKEY, (IntPtr)grab.Id, IntPtr.Zero);
                        // The message goes straight into the control's WndProc, up to 50 ms after
                        // the key press, instead of being posted to the window's message queue as
                        // Windows does.
                        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(Control.FromHandle(grab.Window), new object[] { m });
                    }
                }
            }
        }

        private static IntPtr[] Children(IntPtr window)
        {
            IntPtr root, parent, children;
            int count;
            if (XQueryTree(display, window, out root, out parent, out children, out count) == 0)
            {
                return new IntPtr[0];
            }
            IntPtr[] result = new IntPtr[count];
            if (children != IntPtr.Zero)
            {
                Marshal.Copy(children, result, 0, count);
                XFree(children);
            }
            return result;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct XWindowAttributes
        {
            public int x, y, width, height, border_width, depth;
            public IntPtr visual, root;
            public int c_class, bit_gravity, win_gravity, backing_store;
            public IntPtr backing_planes, backing_pixel;
            public int save_under;
            public IntPtr colormap;
            public int map_installed, map_state;
            public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
            public int override_redirect;
            public IntPtr screen;
        }

        /// <summary>The key fields of an XEvent, which is 24 longs long.</summary>
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        private struct XKeyEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display, window, root, subwindow, time;
            public int x, y, x_root, y_root;
            public uint state;
            public int keycode;
        }

        [DllImport(LibX11)]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(LibX11)]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(LibX11)]
        private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(LibX11)]
        private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out XWindowAttributes attributes);
        [DllImport(LibX11)]
        private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport(LibX11)]
        private static extern int XFree(IntPtr data);
        [DllImport(LibX11)]
        private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(LibX11)]
        private static extern int XGetWindowProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr offset, IntPtr length, bool delete,
            IntPtr requestedType, out IntPtr actualType, out int actualFormat, out IntPtr count, out IntPtr bytesAfter, out IntPtr data);
        [DllImport(LibX11)]
        private static extern int XMapWindow(IntPtr display, IntPtr window);
        [DllImport(LibX11)]
        private static extern int XUnmapWindow(IntPtr display, IntPtr window);
        [DllImport(LibX11)]
        private static extern int XFlush(IntPtr display);
        [DllImport(LibX11)]
        private static extern IntPtr XStringToKeysym(string name);
        [DllImport(LibX11)]
        private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport(LibX11)]
        private static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr window, bool ownerEvents, int pointerMode, int keyboardMode);
        [DllImport(LibX11)]
        private static extern int XUngrabKey(IntPtr display, int keycode, uint modifiers, IntPtr window);
        [DllImport(LibX11)]
        private static extern int XPending(IntPtr display);
        [DllImport(LibX11)]
        private static extern int XNextEvent(IntPtr display, out XKeyEvent e);
    }
}
