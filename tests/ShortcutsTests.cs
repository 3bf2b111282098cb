/*
 * Tests of the keyboard shortcuts, with no real keys pressed. Press feeds key events straight into
 * a HotkeyControl's OnKeyDown, and Hotkey hands the preview window's WndProc a message as a
 * registered shortcut would. Shortcuts set in the boxes are saved by OK and read back after a
 * restart.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BRILEBEX.VirtualDesktops;
using Xunit;

namespace VirtualDesktops.Tests
{
    public class ShortcutsTests : App
    {
        public ShortcutsTests()
        {
            Start();
        }

        private static void Press(HotkeyControl box, Keys keys)
        {
            // KeyEventArgs splits keys into key code and modifiers, as a real key press would.
            typeof(HotkeyControl).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(keys) });
        }

        private void Hotkey(int id)
        {
            // Message 0x0312 carries id in WParam; in these tests id 1 moves to the next desktop,
            // 2 to the previous one, and 3 toggles the preview window.
            Message m = Message.Create(Desktops.Handle, 0x0312, (IntPtr)id, IntPtr.Zero);
            // WndProc is called directly rather than posted, so the message is handled at once and
            // Pump runs any follow-up work.
            typeof(VirtualDesktopsDialog).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Desktops, new object[] { m });
            Pump(100);
        }

        [Fact]
        public void AKeyPressedInTheBoxBecomesTheShortcut()
        {
            HotkeyControl box = Field<HotkeyControl>(form, "txtActivateNextDesktop");
            // Right with Control and Alt: the box keeps key and modifiers apart and shows them as
            // modifiers + key.
            Press(box, Keys.Right | Keys.Control | Keys.Alt);
            Assert.Equal("Right", box.Hotkey);
            Assert.Equal("Control, Alt", box.HotkeyModifiers);
            Assert.Equal("Control, Alt + Right", box.Text);

            // A lone modifier key is not taken as a shortcut, so the text stays as it was.
            Press(box, Keys.ShiftKey | Keys.Shift);
            Assert.Equal("Control, Alt + Right", box.Text);

            // Backspace clears the shortcut, and key, modifiers and text all become None.
            Press(box, Keys.Back);
            Assert.Equal("None", box.Hotkey);
            Assert.Equal("None", box.HotkeyModifiers);
            Assert.Equal("None", box.Text);
        }

        [Fact]
        public void OkSavesTheShortcuts()
        {
            Press(Field<HotkeyControl>(form, "txtTogglePreviewWindow"), Keys.P | Keys.Control | Keys.Alt);
            Call("btnOK_Click");
            Exit();

            Start();
            HotKey saved = ApplicationInstance.Instance.TogglePreviewWindow;
            Assert.Equal("P", saved.KeyString);
            Assert.Equal("Control, Alt", saved.ModifierString);
            Assert.Equal("Control, Alt + P", Field<HotkeyControl>(form, "txtTogglePreviewWindow").Text);
        }

        [Fact]
        public void NextAndPreviousDeskWrapAround()
        {
            // From Desk001, previous wraps round to Desk004; later, two nexts from Desk003 pass
            // Desk004 and wrap to Desk001.
            Hotkey(2);
            Assert.Equal("Desk004", Checked);
            Hotkey(2);
            Assert.Equal("Desk003", Checked);
            Hotkey(1);
            Hotkey(1);
            Assert.Equal("Desk001", Checked);
        }

        [Fact]
        public void TheToggleFlipsThePreviewWindow()
        {
            Hotkey(3);
            Assert.Equal(1, Desktops.Opacity);
            Hotkey(3);
            Assert.Equal(0, Desktops.Opacity);
        }
    }
}
