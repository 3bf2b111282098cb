/*
 * Tests of desktop switching against real X windows. The constructor opens two outside windows,
 * First and Second, before Start, so both sit on the starting desktop Desk001. Each test switches
 * desktop through the tray menu or the preview window. Mapped then checks whether those windows
 * were hidden, or shown again on Exit, at session end or when a desktop is removed.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VirtualDesktops.Tests
{
    public class DesktopsWindowTests : App
    {
        public DesktopsWindowTests()
        {
            // Opened before Start so the windows are already on screen when the program starts.
            OtherWindow("First");
            OtherWindow("Second");
            Start();
        }

        [Fact]
        public void PickingADesktopFromTheMenuHidesAndShowsTheOtherProgramsWindows()
        {
            PickFromMenu("Desk002");
            Assert.False(Mapped("First"));
            Assert.False(Mapped("Second"));
            Assert.Equal("Desk002", Checked);

            PickFromMenu("Desk001");
            Assert.True(Mapped("First"));
            Assert.True(Mapped("Second"));
            Assert.Equal("Desk001", Checked);
        }

        [Fact]
        public void TheButtonsOfThePreviewWindowSwitchDesktops()
        {
            Call("mnuPreview_Click");
            // Opacity 1 means the preview window is shown; when hidden it stays visible at opacity
            // 0, as SettingsTests checks.
            Assert.Equal(1, Desktops.Opacity);
            Control buttons = Field<Control>(Desktops, "pnlDesktops");
            Assert.Equal("Desk002", buttons.Controls[1].Text);

            ((Button)buttons.Controls[1]).PerformClick();
            // Pump lets the switch triggered by the button click finish before First is checked.
            Pump(100);
            Assert.False(Mapped("First"));
            Assert.Equal("Desk002", Checked);
        }

        [Fact]
        public void ExitShowsTheKeptWindowsAgain()
        {
            PickFromMenu("Desk003");
            Assert.False(Mapped("First"));

            Exit();
            Assert.True(form.IsDisposed);
            Assert.True(Mapped("First"));
            Assert.True(Mapped("Second"));
        }

        [Fact]
        public void TheEndOfTheSessionIsNotRefusedAndShowsTheKeptWindows()
        {
            PickFromMenu("Desk003");
            // WindowsShutDown with cancel false is what the form receives when the session ends;
            // OnFormClosing is called directly so no real logoff is needed.
            FormClosingEventArgs end = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            typeof(Form).GetMethod("OnFormClosing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { end });
            Assert.False(end.Cancel);
            Assert.True(Mapped("First"));
            // Disposed here because the closing event alone does not close the form, and Dispose
            // skips Exit once the form is disposed.
            form.Dispose();
        }

        [Fact]
        public void RemovingADesktopBringsItsWindowsBack()
        {
            PickFromMenu("Desk002");
            // Third opens while Desk002 is current, so it belongs to Desk002 and is hidden on the
            // move to Desk003.
            OtherWindow("Third");
            PickFromMenu("Desk003");
            Assert.False(Mapped("Third"));

            ShowDesktopsPage();
            // Index 1 is Desk002, the desktop holding Third; after OK its windows show again and
            // Desk001 becomes current.
            List.Items[1].Selected = true;
            Call("btnRemove_Click");
            Call("btnOK_Click");
            Assert.True(Mapped("Third"));
            Assert.True(Mapped("First"));
            Assert.Equal("Desk001", Checked);
        }
    }
}
