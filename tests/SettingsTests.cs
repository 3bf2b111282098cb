/*
 * Tests of the start-up state and of saving options. Each test calls Start itself, so it can Exit
 * and Start again to read back what the previous run saved to the settings file or the registry.
 */
using System.Reflection;
using System.Windows.Forms;
using BRILEBEX.VirtualDesktops;
using Microsoft.Win32;
using Xunit;

namespace VirtualDesktops.Tests
{
    public class SettingsTests : App
    {
        [Fact]
        public void StartsHiddenInTheTrayWithTheSavedDesktops()
        {
            Start();

            string[] texts = new string[Menu.Count];
            for (int i = 0; i < Menu.Count; i++)
            {
                texts[i] = Menu[i].Text;
            }
            // Four desktop items, a separator with empty text, then the fixed commands.
            Assert.Equal(new string[] { "Desk001", "Desk002", "Desk003", "Desk004", "", "Preview Window", "Configure...", "Exit" }, texts);
            Assert.Equal("Desk001", Checked);
            // The program starts hidden: the main form is fully transparent and not on the
            // taskbar, and the preview window is visible but at opacity 0.
            Assert.Equal(0, form.Opacity);
            Assert.False(form.ShowInTaskbar);
            Assert.Equal(0, Desktops.Opacity);
            Assert.True(Desktops.Visible);
        }

        [Fact]
        public void OkSavesTheOptionsAndCancelSavesNothing()
        {
            string[] options = { "chkAlwaysOnTop", "chkAutoHide", "chkStartWithWindows", "chkDisplayDesktopName", "chkShareWindowsAcrossDesktops", "chkDisplayPreviewWhileSwitching" };
            Start();
            Call("mnuConfigure_Click");
            // Configure shows the form by raising its opacity, and OK or Cancel sets it back to 0.
            Assert.Equal(1, form.Opacity);
            foreach (string option in options)
            {
                Check(option, true);
            }
            Field<NumericUpDown>(form, "numAutoHideDelay").Value = 7;
            Call("btnOK_Click");
            Assert.Equal(0, form.Opacity);
            Exit();

            Start();
            foreach (string option in options)
            {
                Assert.True(Field<CheckBox>(form, option).Checked, option);
            }
            // The delay of 7 and all six ticked boxes survive the restart.
            Assert.Equal(7, Field<NumericUpDown>(form, "numAutoHideDelay").Value);
            // Unticked, then cancelled: the third Start must still find it ticked, which shows
            // that Cancel saved nothing.
            Check("chkAlwaysOnTop", false);
            Call("btnCancel_Click");
            Assert.Equal(0, form.Opacity);
            Exit();

            Start();
            Assert.True(Field<CheckBox>(form, "chkAlwaysOnTop").Checked);
        }

        [Fact]
        public void StartWithWindowsWritesAndDeletesTheRunValue()
        {
            Start();
            Check("chkStartWithWindows", true);
            Call("btnOK_Click");
            // OK writes the program's assembly path under the Run key, and OK with the box cleared
            // removes the value.
            Assert.Equal(typeof(MainForm).Assembly.Location, Registry.CurrentUser.OpenSubKey(RunKey).GetValue("BRILEBEX Virtual Desktops"));

            Check("chkStartWithWindows", false);
            Call("btnOK_Click");
            Assert.Null(Registry.CurrentUser.OpenSubKey(RunKey).GetValue("BRILEBEX Virtual Desktops"));
        }

        [Fact]
        public void TheCloseBoxHidesAndExitEnds()
        {
            Start();
            Call("mnuConfigure_Click");
            // The close box only hides the form: it stays undisposed at opacity 0.
            form.Close();
            Pump(100);
            Assert.False(form.IsDisposed);
            Assert.Equal(0, form.Opacity);

            // The dialog is kept before Exit, because the Desktops property reads it through the
            // form, and Exit must dispose both.
            VirtualDesktopsDialog desktops = Desktops;
            Exit();
            Assert.True(form.IsDisposed);
            Assert.True(desktops.IsDisposed);
        }
    }
}
