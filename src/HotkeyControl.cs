using System;
using System.Windows.Forms;

namespace BRILEBEX.VirtualDesktops
{
    /// <summary>
    /// A text box that takes a shortcut: the key pressed in it, with its modifiers, becomes
    /// Hotkey and HotkeyModifiers, the names of System.Windows.Forms.Keys values ("None" when
    /// unset). Backspace or Delete alone clears both.
    /// </summary>
    public class HotkeyControl : TextBox
    {
        private string hotkey = "None";
        private string hotkeyModifiers = "None";

        public string Hotkey
        {
            get { return hotkey; }
            set
            {
                hotkey = value;
                ShowHotkey();
            }
        }

        public string HotkeyModifiers
        {
            get { return hotkeyModifiers; }
            set
            {
                hotkeyModifiers = value;
                ShowHotkey();
            }
        }

        private void ShowHotkey()
        {
            Text = hotkeyModifiers == "None" ? hotkey : hotkeyModifiers + " + " + hotkey;
        }

        /// <summary>
        /// Every key, arrows included, is for the box, not for moving between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The box types no character of its own.
            e.SuppressKeyPress = true;
            // A modifier alone is no shortcut yet.
            if (e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu)
            {
                return;
            }
            if ((e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) && e.Modifiers == Keys.None)
            {
                hotkey = hotkeyModifiers = "None";
            }
            else
            {
                hotkey = e.KeyCode.ToString();
                hotkeyModifiers = e.Modifiers.ToString();
            }
            ShowHotkey();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
