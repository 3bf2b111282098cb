/*
 * Keeps one desktop in view by hiding other programs' visible, titled top-level windows and
 * storing their handles under the Guid of the desktop being left, then showing the handles stored
 * for the desktop chosen. Desktop buttons and WM_HOTKEY both lead through SelectDesktop to
 * SwitchTo, which keeps currentDesktop out of keptWindows. Load and each Changed event of the
 * ApplicationInstance settings rebuild the buttons, register the three shortcuts again and apply
 * the always-on-top and auto-hide values. Stop shows the kept windows again and drops the
 * shortcuts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BRILEBEX.VirtualDesktops
{
    public delegate void CurrentDesktopChangedEventHandler(string desktopGuid);

    /// <summary>
    /// The preview window. It keeps the windows of other programs for the desktops that are not
    /// shown, and shows a button for each desktop.
    /// </summary>
    public partial class VirtualDesktopsDialog : Form
    {
        /// <summary>
        /// Windows sends this to Handle when a registered shortcut is pressed, with the id given to
        /// RegisterHotKey in WParam.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;
        private const int MOD_ALT = 1;
        private const int MOD_CONTROL = 2;
        private const int MOD_SHIFT = 4;
        /// <summary>
        /// Ids of the three shortcuts; UnregisterHotKeys walks from HOTKEY_NEXT to HOTKEY_PREVIEW,
        /// so they must stay consecutive.
        /// </summary>
        private const int HOTKEY_NEXT = 1;
        private const int HOTKEY_PREVIOUS = 2;
        private const int HOTKEY_PREVIEW = 3;

        /// <summary>
        /// The hidden windows of each desktop that is not shown, by the desktop's Guid.
        /// </summary>
        private Dictionary<string, List<IntPtr>> keptWindows = new Dictionary<string, List<IntPtr>>();
        private string currentDesktop;
        private int visibleMilliseconds;
        /// <summary>
        /// Shown by SelectDesktop and hidden by tmrDesktopName after its 1500 ms interval; it is
        /// not in components, so FormClosed disposes it.
        /// </summary>
        private Form nameWindow = new Form();
        private Label lblDesktopName = new Label();

        /// <summary>
        /// Raised by SelectDesktop on every request, also when the desktop asked for was already
        /// shown and SwitchTo changed nothing.
        /// </summary>
        public event CurrentDesktopChangedEventHandler CurrentDesktopChanged;

        public VirtualDesktopsDialog()
        {
            InitializeComponent();

            // The desktop's name in large type in the middle of the screen, after a switch.
            lblDesktopName.Dock = DockStyle.Fill;
            lblDesktopName.Font = new Font(FontFamily.GenericSansSerif, 36F, FontStyle.Bold);
            lblDesktopName.TextAlign = ContentAlignment.MiddleCenter;
            nameWindow.Controls.Add(lblDesktopName);
            nameWindow.FormBorderStyle = FormBorderStyle.None;
            nameWindow.ShowInTaskbar = false;
            nameWindow.StartPosition = FormStartPosition.CenterScreen;
            nameWindow.Size = new Size(400, 100);
            nameWindow.TopMost = true;
        }

        /// <summary>
        /// Needs at least one desktop: with an empty list, index 0 throws here.
        /// </summary>
        private void VirtualDesktopsDialog_Load(object sender, EventArgs e)
        {
            // The first desktop is shown at start, as MainForm_Load checks its menu item.
            currentDesktop = ApplicationInstance.Instance.DesktopProperties[0].Guid;
            ApplicationInstance.Instance.Changed += new EventHandler(ApplicationInstance_Changed);
            ApplyValues();
        }

        private void VirtualDesktopsDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method and target removes the one added in Load, so a
            // closed dialog no longer reacts to saved settings.
            ApplicationInstance.Instance.Changed -= new EventHandler(ApplicationInstance_Changed);
            nameWindow.Dispose();
        }

        /// <summary>
        /// Example: desktop B is in view and is removed, leaving A first. SwitchTo(A) hides the
        /// visible windows and stores them under B's Guid; the loop below then finds B missing and
        /// shows them again, so they stay on A. With the desktop in view already first, SwitchTo
        /// does nothing.
        /// </summary>
        private void ApplicationInstance_Changed(object sender, EventArgs e)
        {
            // The desktop shown becomes the first of the list, as MainForm checks it again.
            SwitchTo(ApplicationInstance.Instance.DesktopProperties[0].Guid);
            // The windows of a desktop that was removed come back.
            foreach (string desktopGuid in new List<string>(keptWindows.Keys))
            {
                if (IndexOf(desktopGuid) < 0)
                {
                    ShowKeptWindows(desktopGuid);
                }
            }
            ApplyValues();
        }

        private void ApplyValues()
        {
            TopMost = ApplicationInstance.Instance.AlwaysOnTop;
            tmrAutoHide.Enabled = ApplicationInstance.Instance.AutoHide;
            visibleMilliseconds = 0;

            // All three ids are dropped first because RegisterHotKey skips a shortcut whose key is
            // None; without this a shortcut cleared in the settings would stay registered.
            UnregisterHotKeys();
            RegisterHotKey(HOTKEY_NEXT, ApplicationInstance.Instance.ActivateNextDesktop);
            RegisterHotKey(HOTKEY_PREVIOUS, ApplicationInstance.Instance.ActivatePreviousDesktop);
            RegisterHotKey(HOTKEY_PREVIEW, ApplicationInstance.Instance.TogglePreviewWindow);

            // Disposing a button also takes it out of pnlDesktops.Controls, so the count falls
            // each pass and the loop ends.
            while (pnlDesktops.Controls.Count > 0)
            {
                pnlDesktops.Controls[0].Dispose();
            }
            foreach (DesktopProperties desk in ApplicationInstance.Instance.DesktopProperties)
            {
                Button button = new Button();
                button.Text = desk.Name;
                button.Tag = desk.Guid;
                button.Click += new EventHandler(btnDesktop_Click);
                pnlDesktops.Controls.Add(button);
            }
            MarkCurrentDesktop();
        }

        /// <summary>
        /// Example: ModifierString "Control, Alt" parses to Keys.Control | Keys.Alt, giving
        /// fsModifiers 1 | 2 = 3, and KeyString "Right" gives Keys.Right, whose number is the
        /// virtual-key code 39 passed as vk. A name that is not a Keys member makes Enum.Parse
        /// throw.
        /// </summary>
        private void RegisterHotKey(int id, HotKey hotKey)
        {
            if (hotKey.KeyString == "None")
            {
                return;
            }
            Keys modifiers = (Keys)Enum.Parse(typeof(Keys), hotKey.ModifierString);
            int fsModifiers = 0;
            if ((modifiers & Keys.Alt) != 0)
            {
                fsModifiers |= MOD_ALT;
            }
            if ((modifiers & Keys.Control) != 0)
            {
                fsModifiers |= MOD_CONTROL;
            }
            if ((modifiers & Keys.Shift) != 0)
            {
                fsModifiers |= MOD_SHIFT;
            }
            NativeMethods.RegisterHotKey(Handle, id, fsModifiers, (int)Enum.Parse(typeof(Keys), hotKey.KeyString));
        }

        private void UnregisterHotKeys()
        {
            for (int id = HOTKEY_NEXT; id <= HOTKEY_PREVIEW; id++)
            {
                NativeMethods.UnregisterHotKey(Handle, id);
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
            {
                int id = m.WParam.ToInt32();
                if (id == HOTKEY_PREVIEW)
                {
                    // The preview shortcut only flips Opacity between 0 and 1; auto-hide and
                    // SelectDesktop set the same property, so each can undo the others.
                    Opacity = Opacity > 0 ? 0 : 1;
                }
                else
                {
                    // Next and previous wrap around at the ends of the list.
                    List<DesktopProperties> desks = ApplicationInstance.Instance.DesktopProperties;
                    // Adding Count - 1 steps back one place without a negative remainder. Example
                    // with four desktops and the first in view: previous gives (0 + 3) % 4 = 3,
                    // the last; next from the last gives (3 + 1) % 4 = 0.
                    int step = id == HOTKEY_NEXT ? 1 : desks.Count - 1;
                    SelectDesktop(desks[(IndexOf(currentDesktop) + step) % desks.Count].Guid);
                }
            }
            base.WndProc(ref m);
        }

        private int IndexOf(string desktopGuid)
        {
            List<DesktopProperties> desks = ApplicationInstance.Instance.DesktopProperties;
            for (int i = 0; i < desks.Count; i++)
            {
                if (desks[i].Guid == desktopGuid)
                {
                    return i;
                }
            }
            return -1;
        }

        private void btnDesktop_Click(object sender, EventArgs e)
        {
            SelectDesktop((string)(sender as Button).Tag);
        }

        public void SelectDesktop(string desktopGuid)
        {
            SwitchTo(desktopGuid);

            if (ApplicationInstance.Instance.DisplayPreviewWhenSwitching)
            {
                Opacity = 1;
            }
            if (ApplicationInstance.Instance.DisplayDesktopName)
            {
                // The Guid must be in the settings list here, as IndexOf gives -1 otherwise and
                // the index throws.
                lblDesktopName.Text = ApplicationInstance.Instance.DesktopProperties[IndexOf(desktopGuid)].Name;
                nameWindow.Show();
                // Stopping before starting restarts the count, so a second switch within 1500 ms
                // keeps the name up for a full interval after it.
                tmrDesktopName.Stop();
                tmrDesktopName.Start();
            }
            if (CurrentDesktopChanged != null)
            {
                CurrentDesktopChanged(desktopGuid);
            }
        }

        /// <summary>
        /// Hides the visible windows of other programs and keeps them for the desktop being left,
        /// unless windows are shared, then shows the windows kept for the chosen desktop. The
        /// desktop already shown stays as it is.
        /// </summary>
        private void SwitchTo(string desktopGuid)
        {
            if (desktopGuid == currentDesktop)
            {
                return;
            }
            // With shared windows nothing is hidden or stored; only windows kept before sharing
            // was turned on come back.
            if (!ApplicationInstance.Instance.AlwaysShareWindows)
            {
                List<IntPtr> windows = new List<IntPtr>();
                int ownProcessId = Process.GetCurrentProcess().Id;
                // The callback returns true each time so the whole list is walked, and collects
                // only visible windows with a title that belong to another process.
                NativeMethods.EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
                {
                    if (NativeMethods.IsWindowVisible(hWnd) && NativeMethods.GetWindowTextLength(hWnd) > 0)
                    {
                        int processId;
                        NativeMethods.GetWindowThreadProcessId(hWnd, out processId);
                        if (processId != ownProcessId)
                        {
                            windows.Add(hWnd);
                        }
                    }
                    return true;
                }, IntPtr.Zero);

                foreach (IntPtr hWnd in windows)
                {
                    NativeMethods.ShowWindow(hWnd, SW_HIDE);
                }
                // The desktop shown keeps no windows: showing it took them back.
                keptWindows[currentDesktop] = windows;
            }

            // Set before ShowKeptWindows removes the chosen desktop's entry and before
            // MarkCurrentDesktop compares the buttons with it.
            currentDesktop = desktopGuid;
            ShowKeptWindows(desktopGuid);
            MarkCurrentDesktop();
        }

        private void ShowKeptWindows(string desktopGuid)
        {
            if (keptWindows.ContainsKey(desktopGuid))
            {
                foreach (IntPtr hWnd in keptWindows[desktopGuid])
                {
                    NativeMethods.ShowWindow(hWnd, SW_SHOW);
                }
                keptWindows.Remove(desktopGuid);
            }
        }

        private void MarkCurrentDesktop()
        {
            foreach (Control button in pnlDesktops.Controls)
            {
                button.BackColor = (string)button.Tag == currentDesktop ? SystemColors.Highlight : SystemColors.Control;
            }
        }

        /// <summary>
        /// Shows every kept window again. False when they could not be shown, and the program
        /// then keeps running.
        /// </summary>
        public bool Stop()
        {
            try
            {
                UnregisterHotKeys();
                // The keys are copied because ShowKeptWindows removes entries, and a Dictionary
                // throws when changed while it is being enumerated.
                foreach (string desktopGuid in new List<string>(keptWindows.Keys))
                {
                    ShowKeptWindows(desktopGuid);
                }
                return true;
            }
            catch (Exception)
            {
                // On a failure the windows already shown stay shown and the rest stay in
                // keptWindows.
                return false;
            }
        }

        /// <summary>
        /// tmrAutoHide keeps the Timer's default 100 ms interval, as the designer sets none.
        /// Example: AutoHideDelay 2 means 2000 ms, so the window hides after 20 ticks in a row with
        /// the mouse outside it.
        /// </summary>
        private void tmrAutoHide_Tick(object sender, EventArgs e)
        {
            // Counts the time the window stands visible without the mouse over it.
            if (Opacity > 0 && !Bounds.Contains(Cursor.Position))
            {
                visibleMilliseconds += tmrAutoHide.Interval;
            }
            else
            {
                visibleMilliseconds = 0;
            }
            if (visibleMilliseconds >= ApplicationInstance.Instance.AutoHideDelay * 1000)
            {
                // Hiding only by Opacity keeps the window open; the preview shortcut or a switch
                // with DisplayPreviewWhenSwitching brings it back.
                Opacity = 0;
                visibleMilliseconds = 0;
            }
        }

        private void tmrDesktopName_Tick(object sender, EventArgs e)
        {
            tmrDesktopName.Stop();
            nameWindow.Hide();
        }
    }
}
