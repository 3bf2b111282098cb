using System;
using System.Windows.Forms;

namespace BRILEBEX.VirtualDesktops
{
    /// <summary>
    /// Renames a desktop.
    /// </summary>
    public partial class DesktopPropertiesDialog : Form
    {
        private DesktopProperties desktopProperties;

        public DesktopPropertiesDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The desktop shown in the dialog. After OK it is a new object with the typed name and
        /// the same Guid, so the one handed in stays as it was until MainForm takes the new one.
        /// </summary>
        public DesktopProperties DesktopProperties
        {
            get { return desktopProperties; }
            set
            {
                desktopProperties = value;
                txtName.Text = value.Name;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DesktopProperties desk = new DesktopProperties(txtName.Text);
            desk.Guid = desktopProperties.Guid;
            desktopProperties = desk;
        }
    }
}
