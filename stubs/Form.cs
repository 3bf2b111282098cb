// Stand-in for what Windows does when the ShowInTaskbar of a shown window changes: it creates the
// window anew, once. Mono does the same, but raises Load again when it does, and never returns
// when the window is minimized. Off Windows, this class stands between System.Windows.Forms.Form
// and the program's forms (it is in their namespace, so their "Form" names it), and once the
// window exists it keeps the value without creating the window anew.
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
    }
}
