// Stand-in for two things Windows Forms does on Windows and Mono does not. Off Windows this class
// stands between System.Windows.Forms.Form and the program's forms (it is in their namespace, so
// their "Form" names it).
// - When the ShowInTaskbar of a shown window changes, Windows creates the window anew, once. Mono
//   raises Load again when it does, and never returns when the window is minimized; here, once the
//   window exists, the value is kept without creating the window anew.
// - A NotifyIcon made with the form's components joins them, and goes with the form. Mono's does
//   not join them, and is left to a finalizer that fails once the program's windows are gone; here
//   the form's Dispose disposes it.
using System.Reflection;
using System.Windows.Forms;

namespace BRILEBEX.VirtualDesktops
{
    public class Form : System.Windows.Forms.Form
    {
        private bool showInTaskbar = true;

        public new bool ShowInTaskbar
        {
            get { return showInTaskbar; }
            set
            {
                showInTaskbar = value;
                if (!IsHandleCreated)
                {
                    base.ShowInTaskbar = value;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                {
                    NotifyIcon icon = field.GetValue(this) as NotifyIcon;
                    if (icon != null)
                    {
                        icon.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
    }
}
