/*
 * Base for the UI tests. The constructor of each test class deletes the settings folder and the
 * Run value, and then Start builds and shows a MainForm with ApplicationInstance's static instance
 * cleared, so settings are loaded afresh. The helpers reach MainForm's private fields and event
 * handlers by reflection. Each action is followed by Pump, which runs the message loop for a while
 * so timers and queued work finish before the asserts. OtherWindow opens outside X windows whose
 * visibility Mapped checks with xwininfo, and Dispose exits the form if it is still open and kills
 * those processes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRILEBEX.VirtualDesktops;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VirtualDesktops.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, from a clean settings file and registry in the
    /// tests' own home (test.runsettings), and reaches into its forms.
    /// </summary>
    public abstract class App : IDisposable
    {
        /// <summary>
        /// Path under HKCU where the start-with-Windows option writes its value; the constructor
        /// removes that value and SettingsTests reads it.
        /// </summary>
        protected const string RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
        protected MainForm form;
        /// <summary>
        /// Processes started by OtherWindow, killed in Dispose so that one test's windows do not
        /// remain for the next.
        /// </summary>
        private List<Process> otherWindows = new List<Process>();

        protected App()
        {
            // Per-user settings folder; deleting it with its contents makes each test start from
            // the program's default settings, the four Desk00x desktops.
            string settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRILEBEX Virtual Desktops");
            if (Directory.Exists(settings))
            {
                Directory.Delete(settings, true);
            }
            // CreateSubKey opens the key or creates it if missing, and DeleteValue with false does
            // not throw when the value is absent.
            Registry.CurrentUser.CreateSubKey(RunKey).DeleteValue("BRILEBEX Virtual Desktops", false);
        }

        /// <summary>A new run of the program: the settings are read anew from the file.</summary>
        protected void Start()
        {
            // Resets the private static field so that ApplicationInstance.Instance does not return
            // the object from an earlier Start in the same test; tests that Exit and Start again
            // rely on this to read back saved values.
            typeof(ApplicationInstance).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            form = new MainForm();
            form.Show();
            // 200 ms lets the form finish loading and set up its tray menu and preview window
            // before tests inspect them.
            Pump(200);
        }

        protected void Exit()
        {
            // Exits through the tray menu's handler, because TheCloseBoxHidesAndExitEnds shows
            // that Close only hides the form.
            Call("mnuExit_Click");
            Pump(100);
        }

        public virtual void Dispose()
        {
            // Skipped when a test has already exited or disposed the form itself.
            if (!form.IsDisposed)
            {
                Exit();
            }
            foreach (Process other in otherWindows)
            {
                other.Kill();
            }
        }

        protected VirtualDesktopsDialog Desktops
        {
            get { return Field<VirtualDesktopsDialog>(form, "vdWindow"); }
        }

        protected static T Field<T>(object owner, string name)
        {
            // Reads a private instance field of owner's runtime type; GetField returns null for an
            // unknown name, so a misspelt name fails here with NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Runs one of MainForm's event handlers, as its control would.</summary>
        protected void Call(string handler, object sender = null)
        {
            // Passes sender (null unless given) and EventArgs.Empty; an exception thrown inside
            // the handler arrives wrapped in TargetInvocationException.
            typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { sender, EventArgs.Empty });
            Pump(100);
        }

        protected void Check(string name, bool value)
        {
            Field<CheckBox>(form, name).Checked = value;
        }

        protected ListView List
        {
            get { return Field<ListView>(form, "lstDesktops"); }
        }

        /// <summary>Configure..., then the Desktops page, where the user works on the list.</summary>
        protected void ShowDesktopsPage()
        {
            Call("mnuConfigure_Click");
            // Tab index 2 is the page that holds lstDesktops and its buttons.
            Field<TabControl>(form, "tabControl").SelectedIndex = 2;
            Pump(100);
        }

        protected ToolStripItemCollection Menu
        {
            get { return Field<ContextMenuStrip>(form, "contextMenuStrip").Items; }
        }

        /// <summary>The desktop whose tray menu item is checked.</summary>
        protected string Checked
        {
            get
            {
                string name = null;
                foreach (ToolStripItem item in Menu)
                {
                    // Separators and other non-menu items are skipped.
                    if (item is ToolStripMenuItem && ((ToolStripMenuItem)item).Checked)
                    {
                        // Fails the test if a second item is checked, so at most one desktop may
                        // be checked; returns null when none is.
                        Assert.Null(name);
                        name = item.Text;
                    }
                }
                return name;
            }
        }

        protected void PickFromMenu(string desktopName)
        {
            foreach (ToolStripItem item in Menu)
            {
                // Matches by text and clicks every item with that text, passing the item itself as
                // sender so the handler knows which desktop was picked.
                if (item.Text == desktopName)
                {
                    Call("mnuItem_Click", item);
                }
            }
        }

        protected static void Pump(int milliseconds)
        {
            // Calls DoEvents until the deadline; the do loop always runs at least once, so Pump(0)
            // still handles pending messages, and Sleep(10) keeps it from spinning.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (DateTime.Now < end);
        }

        /// <summary>A window of another program, with the given title.</summary>
        protected void OtherWindow(string title)
        {
            // xmessage gets title both as window title and as message text; title must be one
            // word, because the argument string is split on spaces.
            otherWindows.Add(Process.Start("xmessage", "-title " + title + " " + title));
            // Polls until the window is viewable, at most 100 tries of 50 ms (5 s), and carries on
            // silently if it never appears.
            for (int i = 0; i < 100 && !Mapped(title); i++)
            {
                Thread.Sleep(50);
            }
        }

        protected static bool Mapped(string title)
        {
            ProcessStartInfo info = new ProcessStartInfo("xwininfo", "-name " + title);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process xwininfo = Process.Start(info))
            {
                string output = xwininfo.StandardOutput.ReadToEnd();
                // Output is read to the end before waiting, so a full pipe cannot block the child
                // process.
                xwininfo.WaitForExit();
                // A shown window reports Map State IsViewable; a hidden window, or a name xwininfo
                // cannot find, gives other text, and both count as false.
                return output.Contains("IsViewable");
            }
        }
    }
}
