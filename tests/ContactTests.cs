/*
 * Drives the address book through the main form and the Contact dialog: adding, renaming and
 * deleting a contact, refusing a taken or blank name, and picking recipients for a new SMS. Each
 * test seeds records with the Main.Method Fill methods and opens a tree node. It then sets the
 * dialog's steps with OnDialog before calling the handler that shows the dialog. Checks read the
 * Contacts array, the grid cells, Contacts.txt and the message texts the host collects in Boxes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMSCenter.Tests
{
    // Job 10: the address book and the Contact dialog
    public class ContactTests
    {
        /// <summary>
        /// Sets the next Contact dialog to take a name and number and press OK; when OK leaves the
        /// dialog visible because the entry was refused, Cancel closes it so the calling handler
        /// can finish.
        /// </summary>
        static void Fill(TestHost Host, string Name, string Number)
        {
            Host.OnDialog<Contact>(d =>
            {
                d.TextBoxName.Text = Name;
                d.TextBoxNumber.Text = Number;
                TestHost.Click(d, "ButtonOK");
                if (d.Visible)
                    TestHost.Click(d, "ButtonCancel");
            });
        }

        [Fact]
        public void ContactIsAddedChangedAndDeleted()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                // The sender is stored in international form, while the contact below is typed
                // with a leading 0, and the inbox check at Cells[1] still expects the name, so the
                // lookup has to treat both forms as the same number.
                Main.Method.FillInReceivedObjects(Main, "01.02.2026 10:00:00", "+4917100001", "Hallo", "1");
                Host.Open("Contacts");
                Fill(Host, "Anna", "017100001");
                Host.Handler("ButtonLeft_Click");
                // The contact takes the first slot, column 0 for the name and 1 for the number,
                // and the number is kept as typed.
                Assert.Equal(new[] { "Anna", "017100001" }, new[] { Main.Contacts[0, 0], Main.Contacts[0, 1] });
                Assert.Contains("Anna", File.ReadAllText(Host.File("Contacts.txt"), System.Text.Encoding.Default));

                // the name stands for the number in the inbox
                Host.Open("Inbox");
                Assert.Equal("Anna", Main.DataGridView1.Rows[0].Cells[1].Value);

                Host.Open("Contacts");
                Host.Select(0);
                string Shown = null;
                // Captures the title and the prefilled name to prove that ButtonMiddle opens the
                // dialog in change mode on the selected contact.
                Host.OnDialog<Contact>(d =>
                {
                    Shown = d.Text + "|" + d.TextBoxName.Text;
                    d.TextBoxName.Text = "Anna B";
                    TestHost.Click(d, "ButtonOK");
                });
                Host.Handler("ButtonMiddle_Click");
                Assert.Equal("Change contact|Anna", Shown);
                // A rename replaces the entry in place: among the first three slots exactly one
                // name is left, the new one.
                Assert.Equal(new[] { "Anna B" }, Enumerable.Range(0, 3).Select(i => Main.Contacts[i, 0]).Where(n => !string.IsNullOrEmpty(n)));

                // the title bar's X is Cancel, also after a saved change
                Host.Select(0);
                Host.OnDialog<Contact>(d => d.Close());
                Host.Handler("ButtonMiddle_Click");
                Assert.Equal("Anna B", Main.DataGridView1.Rows[0].Cells[0].Value);

                Host.Select(0);
                Host.Answer = DialogResult.Yes;
                // With the confirmation answered Yes, the contact leaves the grid, the array and
                // Contacts.txt.
                Host.Handler("ToolStripMenuItemDeleteContact_Click");
                Assert.Equal(0, Main.DataGridView1.Rows.Count);
                // with none selected, Delete asks nothing
                int Asked = Host.Boxes.Count;
                // The grid is now empty, so the second Delete must return before showing any box.
                Host.Handler("ToolStripMenuItemDeleteContact_Click");
                Assert.Equal(Asked, Host.Boxes.Count);
                Assert.All(Enumerable.Range(0, 3), i => Assert.True(string.IsNullOrEmpty(Main.Contacts[i, 0])));
                Assert.DoesNotContain("Anna", File.ReadAllText(Host.File("Contacts.txt"), System.Text.Encoding.Default));

                // the address book holds 10000 contacts, all of them shown
                Main.Contacts[1500, 0] = "Zora";
                // Reopening the node rebuilds the grid from the whole array, so a contact far past
                // the first slots is still listed, here as the only row.
                Host.Open("Contacts");
                Assert.Equal("Zora", Main.DataGridView1.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void ExistingOrEmptyNameIsRefusedAndCancelKeepsTheContact()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Main.Method.FillInContacts(Main, "Anna", "0301");
                Host.Open("Contacts");
                // The name already in the address book is refused, then a blank name; each refused
                // dialog ends through the Cancel step in Fill.
                Fill(Host, "Anna", "0302");
                Host.Handler("ButtonLeft_Click");
                Fill(Host, "", "0303");
                Host.Handler("ButtonLeft_Click");
                Assert.Equal(new[] { "This name already exists in the address book", "Please enter a name." }, Host.Boxes);
                Assert.Equal(1, Main.DataGridView1.Rows.Count);

                Host.Select(0);
                Host.OnDialog<Contact>(d =>
                {
                    d.TextBoxName.Text = "Berta";
                    TestHost.Click(d, "ButtonCancel");
                });
                Host.Handler("ButtonMiddle_Click");
                // Cancel after editing leaves both the name and the number of the selected contact
                // unchanged.
                Assert.Equal("Anna", Main.DataGridView1.Rows[0].Cells[0].Value);
                Assert.Equal("0301", Main.DataGridView1.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void RecipientIsPickedFromTheAddressBookAndContactGetsAnSms()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Main.Method.FillInContacts(Main, "Anna", "0301");
                Main.Method.FillInContacts(Main, "Berta", "0302");
                string Recipient = null;
                // One pick per AddRecipiant dialog, in order, each in the name - number form of
                // the list entries.
                Queue<string> Picks = new Queue<string>(new[] { "Anna - 0301", "Berta - 0302" });
                Host.OnDialog<AddRecipiant>(d =>
                {
                    d.ComboBoxRecipiants.Text = Picks.Dequeue();
                    TestHost.Click(d, "ButtonOK");
                });
                Host.OnDialog<NewSms>(d =>
                {
                    // Each click opens an AddRecipiant dialog and appends the picked number to the
                    // recipient field.
                    TestHost.Click(d, "ButtonAddContact");
                    TestHost.Click(d, "ButtonAddContact");
                    Recipient = TestHost.Get<TextBox>(d, "TextBoxRecipient").Text;
                    TestHost.Click(d, "ButtonCancel");
                });
                Host.Run(() => Main.Method.NewSms(Main));
                // the recipient check takes the picked numbers as they stand
                Assert.Equal("0301;0302;", Recipient);

                Host.Open("Contacts");
                Host.Select(0);
                Host.OnDialog<NewSms>(d =>
                {
                    Recipient = TestHost.Get<TextBox>(d, "TextBoxRecipient").Text;
                    TestHost.Click(d, "ButtonCancel");
                });
                Host.ContextMenu("Send SMS to contact");
                // The context menu opens the new SMS with the number from Cells[1] of the selected
                // contact row.
                Assert.Equal(Main.DataGridView1.Rows[0].Cells[1].Value, Recipient);
            }
        }
    }
}
