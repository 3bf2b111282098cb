using System;

namespace BRILEBEX.VirtualDesktops
{
    /// <summary>
    /// One virtual desktop. Its Guid is made once and kept in the settings, so the desktop keeps
    /// it across restarts.
    /// </summary>
    public class DesktopProperties
    {
        public string Name;
        public string Guid;

        /// <summary>
        /// For the settings file, which sets Name and Guid itself.
        /// </summary>
        public DesktopProperties()
        {
        }

        public DesktopProperties(string name)
        {
            Name = name;
            Guid = System.Guid.NewGuid().ToString();
        }
    }
}
