/*
 * Tests of the options on the configure form. Each test ticks one box through Tick, which opens
 * the form, sets the box and presses OK, then checks the effect on the preview window or on
 * outside windows.
 */
using System.Windows.Forms;
using Xunit;

namespace VirtualDesktops.Tests
{
    public class OptionsTests : App
    {
        public OptionsTests()
        {
            Start();
        }

        private void Tick(string option)
        {
            Call("mnuConfigure_Click");
            Check(option, true);
            Call("btnOK_Click");
        }

        [Fact]
        public void AlwaysOnTopKeepsThePreviewWindowAbove()
        {
            Tick("chkAlwaysOnTop");
            Assert.True(Desktops.TopMost);

            // Runs OK again without reopening the form, so the box is read as it stands.
            Check("chkAlwaysOnTop", false);
            Call("btnOK_Click");
            Assert.False(Desktops.TopMost);
        }

        [Fact]
        public void AutoHideHidesThePreviewWindowAfterTheDelay()
        {
            // The delay is set before OK; the asserts below read it as seconds, with the window
            // still shown at 0.5 s and hidden by 2.5 s.
            Field<NumericUpDown>(form, "numAutoHideDelay").Value = 1;
            Tick("chkAutoHide");
            // The cursor is placed 50 pixels past the preview window's bottom-right corner, off
            // the window, before the window is shown.
            Cursor.Position = new System.Drawing.Point(Desktops.Right + 50, Desktops.Bottom + 50);
            Call("mnuPreview_Click");
            Pump(500);
            Assert.Equal(1, Desktops.Opacity);
            Pump(2000);
            Assert.Equal(0, Desktops.Opacity);
        }

        [Fact]
        public void DisplayDesktopNameShowsTheNameForAMoment()
        {
            Tick("chkDisplayDesktopName");
            PickFromMenu("Desk002");
            Label name = Field<Label>(Desktops, "lblDesktopName");
            Assert.True(name.Visible);
            Assert.Equal("Desk002", name.Text);
            // The name shows right after the switch and is hidden again by 2.5 s.
            Pump(2500);
            Assert.False(name.Visible);
        }

        [Fact]
        public void SharedWindowsStayOnEveryDesktop()
        {
            OtherWindow("Shared");
            // Shared is opened on Desk001 before the option is ticked, yet stays mapped after the
            // switch.
            Tick("chkShareWindowsAcrossDesktops");
            PickFromMenu("Desk002");
            Assert.True(Mapped("Shared"));
        }

        [Fact]
        public void DisplayPreviewWhenSwitchingShowsThePreviewWindow()
        {
            Tick("chkDisplayPreviewWhileSwitching");
            PickFromMenu("Desk002");
            Assert.Equal(1, Desktops.Opacity);
        }
    }
}
