/*
 * Tests of the Desktops page of the configure form. Each test starts on default settings and opens
 * that page, then drives Insert, Remove, Configure and OK through their handlers and reads the
 * list back as names. Changes stay in the list until OK, and the last test checks them against the
 * tray menu, the preview window's buttons and a fresh Start.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILEBEX.VirtualDesktops;
using Xunit;

namespace VirtualDesktops.Tests
{
    public class DesktopsPageTests : App
    {
        public DesktopsPageTests()
        {
            Start();
            ShowDesktopsPage();
        }

        /// <summary>
        /// Texts of the list items in display order.
        /// </summary>
        private string[] Names
        {
            get
            {
                List<string> names = new List<string>();
                foreach (ListViewItem item in List.Items)
                {
                    names.Add(item.Text);
                }
                return names.ToArray();
            }
        }

        [Fact]
        public void InsertAddsTheFirstFreeNameAndSelectsIt()
        {
            // With four default desktops, the first free name is Desk005; it lands at index 4 and
            // is the only selection.
            Call("btnInsert_Click");
            Assert.Equal("Desk005", Names[4]);
            Assert.True(List.Items[4].Selected);
            Assert.Single(List.SelectedIndices);

            // Removing Desk002 frees its name, and the next Insert reuses it as the lowest free
            // number but appends it at the end, not in the gap.
            List.Items[1].Selected = true;
            Call("btnRemove_Click");
            Call("btnInsert_Click");
            Assert.Equal(new string[] { "Desk001", "Desk003", "Desk004", "Desk005", "Desk002" }, Names);
        }

        [Fact]
        public void RemoveNeverTakesTheLastDesktop()
        {
            // Four removals against four desktops: the last removal must be refused, leaving
            // Desk001.
            for (int i = 0; i < 4; i++)
            {
                List.Items[List.Items.Count - 1].Selected = true;
                Call("btnRemove_Click");
            }
            Assert.Equal(new string[] { "Desk001" }, Names);
        }

        /// <summary>Configure on the page, with the dialog answered by one of its buttons.</summary>
        private void Rename(int index, string name, bool ok)
        {
            // The properties dialog is modal, so btnConfigure_Click blocks until it closes; the
            // timer ticks inside that dialog's message loop, finds the dialog, fills in the name
            // and presses OK or Cancel.
            List.Items[index].Selected = true;
            Timer answer = new Timer();
            answer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form open in Application.OpenForms)
                {
                    if (open is DesktopPropertiesDialog)
                    {
                        // Stopped first so that later ticks do not act on another dialog.
                        answer.Stop();
                        Field<TextBox>(open, "txtName").Text = name;
                        (ok ? open.AcceptButton : open.CancelButton).PerformClick();
                        return;
                    }
                }
            };
            answer.Start();
            Call("btnConfigure_Click");
        }

        [Fact]
        public void ConfigureRenamesOnOkOnly()
        {
            Rename(1, "Mail", true);
            Rename(2, "Web", false);
            Assert.Equal(new string[] { "Desk001", "Mail", "Desk003", "Desk004" }, Names);
            // The item's Tag keeps the same Guid as the instance's desktop at that index, so a
            // rename keeps the desktop's identity.
            Assert.Equal(ApplicationInstance.Instance.DesktopProperties[1].Guid, ((DesktopProperties)List.Items[1].Tag).Guid);
        }

        [Fact]
        public void OkSavesTheListInItsOrder()
        {
            // Guid of Desk003, which moves to index 1 once Desk001 is removed.
            string guid = ApplicationInstance.Instance.DesktopProperties[2].Guid;
            List.Items[0].Selected = true;
            Call("btnRemove_Click");
            Rename(0, "Mail", true);
            Call("btnInsert_Click");
            Call("btnOK_Click");

            // Desk001 is removed, the first item (Desk002) is renamed Mail, and Insert reuses the
            // lowest free name, Desk001, at the end.
            string[] saved = { "Mail", "Desk003", "Desk004", "Desk001" };
            for (int i = 0; i < saved.Length; i++)
            {
                Assert.Equal(saved[i], Menu[i].Text);
                Assert.Equal(saved[i], Field<Control>(Desktops, "pnlDesktops").Controls[i].Text);
            }
            // Index 4 is the separator after the four desktop items.
            Assert.Equal("", Menu[4].Text);
            // Desk001 was the current desktop and is gone, and the checked item is now the first
            // one, Mail.
            Assert.Equal("Mail", Checked);

            Exit();
            // Exit then Start reloads from the saved file, and the Guid shows Desk003 kept its
            // identity through the save.
            Start();
            Assert.Equal(saved, Names);
            Assert.Equal(guid, ApplicationInstance.Instance.DesktopProperties[1].Guid);
        }
    }
}
