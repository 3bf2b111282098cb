using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace BRILEBEX.VirtualDesktops
{
    /// <summary>
    /// The settings of the running program. They are read from one XML file in the user's
    /// application-data folder at first use, and ValuesChanged writes them back.
    /// </summary>
    public class ApplicationInstance
    {
        private static ApplicationInstance instance;

        public bool AlwaysOnTop;
        public bool AutoHide;
        /// <summary>Seconds; the Options page's control starts at 1.</summary>
        public int AutoHideDelay = 2;
        public bool StartWithWindows;
        public bool DisplayDesktopName;
        public bool AlwaysShareWindows;
        public bool DisplayPreviewWhenSwitching;
        public HotKey ActivateNextDesktop = new HotKey("None", "None");
        public HotKey ActivatePreviousDesktop = new HotKey("None", "None");
        public HotKey TogglePreviewWindow = new HotKey("None", "None");
        public List<DesktopProperties> DesktopProperties = new List<DesktopProperties>();

        /// <summary>
        /// Raised by ValuesChanged once the new values are saved.
        /// </summary>
        public event EventHandler Changed;

        public static ApplicationInstance Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Load();
                }
                return instance;
            }
        }

        private static string SettingsFile
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRILEBEX Virtual Desktops");
                return Path.Combine(folder, "Settings.xml");
            }
        }

        private static ApplicationInstance Load()
        {
            if (File.Exists(SettingsFile))
            {
                using (FileStream stream = File.OpenRead(SettingsFile))
                {
                    return (ApplicationInstance)new XmlSerializer(typeof(ApplicationInstance)).Deserialize(stream);
                }
            }

            // Without a settings file there are four desktops, named as btnInsert_Click names them.
            ApplicationInstance defaults = new ApplicationInstance();
            for (int i = 1; i <= 4; i++)
            {
                defaults.DesktopProperties.Add(new DesktopProperties(string.Format("Desk{0:000}", i)));
            }
            return defaults;
        }

        /// <summary>
        /// Saves the values and tells the listeners that they changed.
        /// </summary>
        public void ValuesChanged()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            using (FileStream stream = File.Create(SettingsFile))
            {
                new XmlSerializer(typeof(ApplicationInstance)).Serialize(stream, this);
            }

            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
