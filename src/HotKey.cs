using System;

namespace BRILEBEX.VirtualDesktops
{
    /// <summary>
    /// A saved shortcut: the names of a System.Windows.Forms.Keys key and of its modifiers,
    /// such as "Right" and "Control, Alt"; "None" when unset.
    /// </summary>
    public class HotKey
    {
        public string KeyString;
        public string ModifierString;

        /// <summary>
        /// For the settings file, which sets both strings itself.
        /// </summary>
        public HotKey()
        {
        }

        public HotKey(string keyString, string modifierString)
        {
            KeyString = keyString;
            ModifierString = modifierString;
        }
    }
}
