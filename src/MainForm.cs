/*
 * Runs as a tray application: the form stays open but hidden, and it shows its settings pages only
 * on request. On load it copies the values of the shared `ApplicationInstance.Instance` into the
 * controls. It adds one checkable tray-menu item per desktop, named by that desktop's Guid. It
 * then shows the preview dialog fully transparent and hides itself. OK writes the controls back,
 * rebuilds the desktop menu items, updates the Run registry value and calls `ValuesChanged`. The
 * desktop check marks are kept in step both ways: a menu click calls `SelectDesktop`, and the
 * dialog's `CurrentDesktopChanged` event re-checks the item whose Name matches the Guid.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BRILEBEX.VirtualDesktops
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Created with the form and kept for its whole life. Its visibility is driven only by
        /// Opacity: 0 after load and while configuring, 1 from the Preview menu or a tray
        /// double-click. On exit it must `Stop()` before it is closed.
        /// </summary>
        private VirtualDesktopsDialog vdWindow = new VirtualDesktopsDialog();

        /// <summary>
        /// Only the Exit menu sets this. Any other close request, except the end of the Windows
        /// session, is cancelled and the form is hidden in the tray, so the application keeps
        /// running.
        /// </summary>
        private bool yesClosing;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            //
            // O P T I O N S   P A G E
            //

            chkAlwaysOnTop.Checked = ApplicationInstance.Instance.AlwaysOnTop;
            chkAutoHide.Checked = ApplicationInstance.Instance.AutoHide;
            // The stored delay must lie within the control's range, or this assignment throws.
            // That range is minimum 1 as set in the designer and the default maximum of 100.
            numAutoHideDelay.Value = ApplicationInstance.Instance.AutoHideDelay;
            chkStartWithWindows.Checked = ApplicationInstance.Instance.StartWithWindows;
            chkDisplayDesktopName.Checked = ApplicationInstance.Instance.DisplayDesktopName;
            chkShareWindowsAcrossDesktops.Checked = ApplicationInstance.Instance.AlwaysShareWindows;
            chkDisplayPreviewWhileSwitching.Checked = ApplicationInstance.Instance.DisplayPreviewWhenSwitching;

            //
            // S H O R T C U T S   P A G E
            //

            txtActivateNextDesktop.Hotkey = ApplicationInstance.Instance.ActivateNextDesktop.KeyString;
            txtActivateNextDesktop.HotkeyModifiers = ApplicationInstance.Instance.ActivateNextDesktop.ModifierString;
            txtActivatePreviousDesktop.Hotkey = ApplicationInstance.Instance.ActivatePreviousDesktop.KeyString;
            txtActivatePreviousDesktop.HotkeyModifiers = ApplicationInstance.Instance.ActivatePreviousDesktop.ModifierString;
            txtTogglePreviewWindow.Hotkey = ApplicationInstance.Instance.TogglePreviewWindow.KeyString;
            txtTogglePreviewWindow.HotkeyModifiers = ApplicationInstance.Instance.TogglePreviewWindow.ModifierString;

            //
            // D E S K T O P S
            //

            bool firstTime = true;
            int position = 0;
            ListViewItem item;
            ToolStripMenuItem itemMenu;
            // Each desktop yields a list row whose Tag is the DesktopProperties object itself, and
            // a menu item inserted at the top in list order. With three desktops the items go to
            // positions 0, 1 and 2, ahead of the designer's separator, Preview, Configure and
            // Exit. Only the first is checked.
            foreach (DesktopProperties desk in ApplicationInstance.Instance.DesktopProperties)
            {
                item = new ListViewItem(desk.Name);
                item.Tag = desk;
                lstDesktops.Items.Add(item);

                itemMenu = new ToolStripMenuItem(desk.Name);
                itemMenu.Alignment = ToolStripItemAlignment.Left;
                itemMenu.Name = desk.Guid;
                itemMenu.Checked = firstTime;
                itemMenu.Click += new EventHandler(mnuItem_Click);
                contextMenuStrip.Items.Insert(position++, itemMenu);

                firstTime = false;
            }
            // Requires at least one desktop; an empty list makes this index throw. Selecting the
            // row fires SelectedIndexChanged, which enables Configure and Remove.
            lstDesktops.Items[0].Selected = true;

            //
            // V I R T U A L   D E S K T O P S   W I N D O W
            //

            vdWindow.CurrentDesktopChanged += this.vdWindow_CurrentDesktopChanged;
            // The handler is attached before Show so no desktop change is missed. Showing at
            // opacity 0 creates the dialog without making it visible.
            vdWindow.Opacity = 0;
            vdWindow.Show();

            MinimizeToTray();
        }

        private void vdWindow_CurrentDesktopChanged(string desktopGuid)
        {
            // check and uncheck menus
            foreach (ToolStripItem item in contextMenuStrip.Items)
            {
                // Every menu item passes this test, so Preview, Configure and Exit are unchecked
                // too. Their names are not Guids, so they never match. The separator is skipped by
                // the type test.
                if (item is ToolStripMenuItem)
                {
                    (item as ToolStripMenuItem).Checked = (item as ToolStripMenuItem).Name == desktopGuid;
                }
            }
        }

        private void mnuItem_Click(object sender, EventArgs e)
        {
            // uncheck all desktop menus
            foreach (ToolStripItem item in contextMenuStrip.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    (item as ToolStripMenuItem).Checked = false;
                }
            }
            // The Name holds the desktop's Guid, set when the menu item was built. It is passed to
            // the dialog to switch desktops.
            ToolStripMenuItem itemMenu = sender as ToolStripMenuItem;
            itemMenu.Checked = true;

            vdWindow.SelectDesktop(itemMenu.Name);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Exit or the end of the Windows session reach the shutdown path. If `Stop()`
            // fails, the close is cancelled and the application keeps running. `yesClosing` stays
            // true in that case, so a later close tries `Stop()` again.
            if (yesClosing || e.CloseReason == CloseReason.WindowsShutDown)
            {
                if (vdWindow != null)
                {
                    bool ok = vdWindow.Stop();
                    if (ok)
                    {
                        vdWindow.Close();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // A close that came neither from Exit nor from the session ending only hides the
                // form.
                e.Cancel = true;
                this.MinimizeToTray();
            }
        }

        /// <summary>
        /// The form stays open so the notify icon and its menu keep working. Zero opacity,
        /// minimized state and no taskbar button together make it invisible.
        /// </summary>
        private void MinimizeToTray()
        {
            // minimize to tray
            this.Opacity = 0;
            this.WindowState = FormWindowState.Minimized;
            this.ShowInTaskbar = false;
        }

        private void ShowConfiguration()
        {
            // restore form to visibility
            vdWindow.Opacity = 0;

            // The preview dialog is hidden first, so only the settings form shows while
            // configuring.
            this.Opacity = 1d;
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = true;
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            yesClosing = true;
            this.Close();
        }

        private void mnuConfigure_Click(object sender, EventArgs e)
        {
            this.ShowConfiguration();
        }

        private void lstDesktops_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1. Both buttons need a selected row.
            btnConfigure.Enabled = btnRemove.Enabled = lstDesktops.SelectedIndices.Count > 0;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            string deskName = "";
            int i = 1;

            //create desktop name
            for (i = 1; i < int.MaxValue; i++)
            {
                deskName = string.Format("Desk{0:000}",i);
                foreach (ListViewItem li in lstDesktops.Items)
                {
                    if (li.Text == deskName)
                    {
                        deskName = "";
                    }
                }
                if(deskName.Length > 0)
                {
                    break;
                }
            }

            // The new desktop exists only in the list until OK copies the rows into
            // `ApplicationInstance`.
            DesktopProperties desk = new DesktopProperties(deskName);
            ListViewItem item = new ListViewItem(deskName);
            item.Tag = desk;
            item.Selected = true;
            lstDesktops.Items.Add(item);

        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (lstDesktops.SelectedIndices.Count == 0)
            {
                return;
            }
            // The last desktop cannot be removed, which keeps the list non-empty as load and OK
            // require.
            if (lstDesktops.Items.Count == 1)
            {
                return;
            }

            lstDesktops.Items.Remove(lstDesktops.SelectedItems[0]);
            lstDesktops.Items[0].Selected = true;
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            if (lstDesktops.SelectedIndices.Count == 0)
            {
                return;
            }

            ListViewItem item = lstDesktops.SelectedItems[0];
            DesktopProperties desk = item.Tag as DesktopProperties;
            DesktopPropertiesDialog form = new DesktopPropertiesDialog();
            form.DesktopProperties = desk;
            // The dialog receives the row's object. On OK the row takes back whatever object the
            // dialog holds and shows its new name. Nothing reaches `ApplicationInstance` before
            // OK.
            if (form.ShowDialog() == DialogResult.OK)
            {
                item.Text = form.DesktopProperties.Name;
                item.Tag = form.DesktopProperties;
            }
        }


        private void lnkFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The shell opens the mailto link with the default mail handler. Any failure is
                // reported in a message box instead of being thrown.
                Process.Start("mailto:feedback@vendor.example?Subject=About BRILEBEX Virtual Desktops");
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, Application.ProductName);
            }
        }

        private void txtInfo_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                Process.Start("http://www.vendor.example");
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, Application.ProductName);
            }
        }


        private void btnOK_Click(object sender, System.EventArgs e)
        {

            // remove old menus
            ToolStripItem[ ] menus;
            foreach (DesktopProperties desk in ApplicationInstance.Instance.DesktopProperties)
            {
                menus = contextMenuStrip.Items.Find(desk.Guid, false);
                if (menus != null && menus.Length > 0)
                {
                    contextMenuStrip.Items.Remove(menus[0]);
                }
            }

            // save values
            ApplicationInstance.Instance.AlwaysOnTop = chkAlwaysOnTop.Checked;
            ApplicationInstance.Instance.AutoHide = chkAutoHide.Checked;
            ApplicationInstance.Instance.AutoHideDelay = (int)numAutoHideDelay.Value;
            ApplicationInstance.Instance.StartWithWindows = chkStartWithWindows.Checked;
            ApplicationInstance.Instance.DisplayDesktopName = chkDisplayDesktopName.Checked;
            ApplicationInstance.Instance.AlwaysShareWindows = chkShareWindowsAcrossDesktops.Checked;
            ApplicationInstance.Instance.DisplayPreviewWhenSwitching = chkDisplayPreviewWhileSwitching.Checked;

            // save hotkeys
            ApplicationInstance.Instance.ActivateNextDesktop = new HotKey(txtActivateNextDesktop.Hotkey, txtActivateNextDesktop.HotkeyModifiers);
            ApplicationInstance.Instance.ActivatePreviousDesktop = new HotKey(txtActivatePreviousDesktop.Hotkey, txtActivatePreviousDesktop.HotkeyModifiers);
            ApplicationInstance.Instance.TogglePreviewWindow = new HotKey(txtTogglePreviewWindow.Hotkey, txtTogglePreviewWindow.HotkeyModifiers);

            // save desktops
            List<DesktopProperties> desks = new List<DesktopProperties>();
            foreach (ListViewItem item in lstDesktops.Items)
            {
                desks.Add(item.Tag as DesktopProperties);
            }
            // The saved order is the list's row order, which also sets the order of the new menu
            // items.
            ApplicationInstance.Instance.DesktopProperties = desks;

            this.MinimizeToTray();
            // Runs after the checkbox value is saved above. On failure, SetRegistry overwrites
            // both the checkbox and the saved value with false.
            this.SetRegistry();
            ApplicationInstance.Instance.ValuesChanged();

            //
            // N E W   M E N U   I T E M S
            //
            {
                // Rebuilt as on load, so the first desktop's item is checked again whichever
                // desktop was active.
                bool firstTime = true;
                int position = 0;
                ToolStripMenuItem itemMenu;
                foreach (DesktopProperties desk in ApplicationInstance.Instance.DesktopProperties)
                {
                    itemMenu = new ToolStripMenuItem(desk.Name);
                    itemMenu.Alignment = ToolStripItemAlignment.Left;
                    itemMenu.Name = desk.Guid;
                    itemMenu.Checked = firstTime;
                    itemMenu.Click += new EventHandler(mnuItem_Click);
                    contextMenuStrip.Items.Insert(position++, itemMenu);

                    firstTime = false;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only hides the form; nothing is written back to `ApplicationInstance` or the
            // registry.
            this.MinimizeToTray();
        }

        private void SetRegistry()
        {
            try
            {
                // The full path of the running assembly becomes the value written to the per-user
                // Run key.
                string executableName = Assembly.GetExecutingAssembly().Location;
                RegistryKey startupKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (chkStartWithWindows.Checked)
                {
                    startupKey.SetValue("BRILEBEX Virtual Desktops", executableName, RegistryValueKind.String);
                }
                else
                {
                    // The false argument makes deleting a value that does not exist a no-op
                    // instead of an error.
                    startupKey.DeleteValue("BRILEBEX Virtual Desktops", false);
                }
                startupKey.Close();
            }
            catch
            {
                // Any failure, such as the key not opening, is shown to the user as the option
                // being turned off, and is saved so.
                chkStartWithWindows.Checked = false;
                ApplicationInstance.Instance.StartWithWindows = false;
            }
        }


        private void mnuPreview_Click(object sender, EventArgs e)
        {
            // Opacity alone reveals the already-shown dialog; `ShowConfiguration` sets it back to
            // 0.
            vdWindow.Opacity = 1;
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on the tray icon does the same as the Preview menu item.
            this.mnuPreview_Click(this, null);
        }
    }
}
