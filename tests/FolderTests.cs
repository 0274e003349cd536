/*
 * Covers the folders of the main form: switching views from the tree, keeping a header sort,
 * drafts from saving through sending to deletion, reply and forward, and the trash. Most tests
 * start from WithMessages, which seeds two received messages and one sent message and opens Inbox.
 * The draft test brings its own FakeGateway so that sending reaches a server that answers
 * Successful. Checks read the record arrays, the grid, the record files and the boxes collected by
 * the host.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SMSCenter.Tests
{
    // Jobs 2, 5, 8 and 9: folders, drafts, reply and forward, trash
    public class FolderTests
    {
        /// <summary>
        /// Returns the host still open; the caller's using block disposes it.
        /// </summary>
        static TestHost WithMessages()
        {
            TestHost Host = new TestHost(true);
            Methodes Method = Host.Main.Method;
            Method.FillInReceivedObjects(Host.Main, "01.02.2026 10:00:00", "+4917100001", "Erste", "1");
            Method.FillInReceivedObjects(Host.Main, "03.02.2026 10:00:00", "+4917100002", "Zweite", "2");
            Method.FillInSendObjects(Host.Main, "02.02.2026 09:00:00", "Gesendet eins", "1", "+4930111", "");
            Host.Open("Inbox");
            return Host;
        }

        [Fact]
        public void TreeNodesOpenTheirFoldersAndRowsShowTheirText()
        {
            using (TestHost Host = WithMessages())
            {
                MainForm Main = Host.Main;
                Host.Open("Sent items");
                // CurrentDataGridView numbers the view shown, 4 for Sent items and 2 for Inbox,
                // and the title follows the node.
                Assert.Equal(4, Main.CurrentDataGridView);
                Assert.Equal("SMS Center - Sent items", Main.Text);
                Assert.Equal(1, Main.DataGridView1.Rows.Count);

                Host.Open("Inbox");
                Assert.Equal(2, Main.CurrentDataGridView);
                Assert.Equal(2, Main.DataGridView1.Rows.Count);
                // newest first: the default sort is descending by time
                Assert.Equal("Zweite", Main.DataGridView1.Rows[0].Cells[2].Value);
                // Row 1 is the older message after the descending sort, and selecting it puts its
                // text in the text box.
                Host.Select(1);
                Assert.Equal("Erste", Main.TextBoxMessageText.Text);

                foreach (string Node in new[] { "Drafts", "Outbox", "Contacts", "Trash" })
                {
                    Host.Open(Node);
                    Assert.Equal("SMS Center - " + Node, Main.Text);
                }
            }
        }

        [Fact]
        public void HeaderClickSortIsKeptForTheView()
        {
            using (TestHost Host = WithMessages())
            {
                MainForm Main = Host.Main;
                Main.DataGridView1.Sort(Main.DataGridView1.Columns[2], System.ComponentModel.ListSortDirection.Ascending);
                // The handler runs with the grid already sorted ascending on the text column;
                // column 2 with row -1 marks a header click.
                TestHost.Call(Main, "DataGridView1_ColumnHeaderMouseClick", Main.DataGridView1,
                              new DataGridViewCellMouseEventArgs(2, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Host.Open("Sent items");
                Host.Open("Inbox");
                // After leaving Inbox and coming back, the ascending text order is restored
                // instead of the default newest-first order.
                Assert.Equal(new[] { "Erste", "Zweite" }, Main.DataGridView1.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
            }
        }

        [Fact]
        public void DraftIsSavedEditedSentAndDeleted()
        {
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response("Successful") }))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                MainForm Main = Host.Main;
                // Opened from ButtonLeftLeft, the dialog's Send button stores a draft: the assert
                // finds recipient and text in the first Drafts slot.
                Host.OnDialog<NewSms>(d =>
                {
                    TestHost.Get<TextBox>(d, "TextBoxRecipient").Text = "0301234";
                    TestHost.Get<TextBox>(d, "TextBoxSmsText").Text = "Entwurf";
                    TestHost.Click(d, "ButtonSendSms");
                });
                Host.Handler("ButtonLeftLeft_Click");
                Assert.Equal(new[] { "0301234", "Entwurf" }, new[] { Main.Drafts[0, 0], Main.Drafts[0, 1] });

                Host.Open("Drafts");
                Host.Select(0);
                Host.OnDialog<NewSms>(d =>
                {
                    TestHost.Get<TextBox>(d, "TextBoxSmsText").Text = "Geändert";
                    TestHost.Click(d, "ButtonSendSms");
                });
                // Editing a draft writes the new text to the next slot and clears the old one, so
                // the grid still has one row and Drafts.txt no longer holds the old text.
                Host.Handler("ButtonMiddle_Click");
                Assert.Equal("Geändert", Main.Drafts[1, 1]);
                Assert.True(string.IsNullOrEmpty(Main.Drafts[0, 1]));
                Assert.Equal(1, Main.DataGridView1.Rows.Count);
                Assert.DoesNotContain("Entwurf", File.ReadAllText(Host.File("Drafts.txt"), Encoding.Default));

                // the title bar's X is Cancel, also after a saved edit
                Host.Select(0);
                Host.OnDialog<NewSms>(d => d.Close());
                Host.Handler("ButtonMiddle_Click");
                Assert.Equal("Geändert", Main.Drafts[1, 1]);
                string Prefill = null;
                Host.OnDialog<NewSms>(d =>
                {
                    Prefill = TestHost.Get<TextBox>(d, "TextBoxRecipient").Text + TestHost.Get<TextBox>(d, "TextBoxSmsText").Text;
                    TestHost.Click(d, "ButtonCancel");
                });
                // A new draft starts empty, not with the draft edited before.
                Host.Handler("ButtonLeftLeft_Click");
                Assert.Equal("", Prefill);

                Host.Select(0);
                Host.Answer = DialogResult.No;
                // Answering No leaves the draft and keeps ButtonRight enabled.
                Host.Handler("ButtonRight_Click");
                Assert.Equal(1, Main.DataGridView1.Rows.Count);
                Assert.True(TestHost.Get<Button>(Main, "ButtonRight").Enabled);

                Host.Select(0);
                Host.OnDialog<NewSms>(d => TestHost.Click(d, "ButtonSendSms"));
                // ButtonLeft sends the selected draft: the gateway sees the number with +49 in
                // place of the leading 0, and the text lands in SendObjects.
                Host.Handler("ButtonLeft_Click");
                Assert.Contains(Gateway.Requests, r => r.Contains("To:+49301234") && r.Contains("Message:Ge"));
                Assert.Equal("Geändert", Main.SendObjects[0, 0]);

                Host.Open("Drafts");
                Host.Select(0);
                Host.Answer = DialogResult.Yes;
                // Sending left the draft in place; only the confirmed context-menu Delete clears
                // its slot and the grid.
                Host.ContextMenu("Delete draft");
                Assert.True(string.IsNullOrEmpty(Main.Drafts[1, 1]));
                Assert.Equal(0, Main.DataGridView1.Rows.Count);
            }
        }

        [Fact]
        public void ReplyAndForwardFillTheNewSms()
        {
            using (TestHost Host = WithMessages())
            {
                string Recipient = null, Text = null;
                Host.OnDialog<NewSms>(d =>
                {
                    Recipient = TestHost.Get<TextBox>(d, "TextBoxRecipient").Text;
                    Text = TestHost.Get<TextBox>(d, "TextBoxSmsText").Text;
                    TestHost.Click(d, "ButtonCancel");
                });
                // with no row selected, Reply and Forward open nothing and receiving goes on
                Host.Main.AutomaticReceive = 5;
                // AutomaticReceive is set first so the test can check afterwards that these calls
                // leave TimerReceive running.
                Host.Handler("ToolStripMenuItemReply_Click");
                Host.Handler("ToolStripMenuItemTransmit_Click");
                Host.ContextMenu("Reply");
                Assert.Null(Text);
                Assert.True(Host.Main.TimerReceive.Enabled);
                // Stopped so the timer does not fire during the remaining steps.
                Host.Main.TimerReceive.Stop();

                Host.Select(1);
                // In Inbox ButtonLeft replies: the recipient is the sender of the selected
                // message.
                Host.Handler("ButtonLeft_Click");
                Assert.Equal("+4917100001", Recipient);

                Host.Select(0);
                Host.Handler("ToolStripMenuItemTransmit_Click");
                // Forward leaves the recipient empty and copies the message text.
                Assert.Equal(new[] { "", "Zweite" }, new[] { Recipient, Text });

                Host.Open("Sent items");
                Host.Select(0);
                // Forwarding from Sent items copies the sent text the same way.
                Host.ContextMenu("Forward");
                Assert.Equal("Gesendet eins", Text);
            }
        }

        [Fact]
        public void DeletedMessageGoesToTrashAndComesBack()
        {
            using (TestHost Host = WithMessages())
            {
                MainForm Main = Host.Main;
                Host.Select(0);
                Host.Handler("ToolStripMenuItemDelete_Click");
                // The newest row is the message filled second, so its slot at index 1 is cleared
                // in place, with no shifting of the other slots.
                Assert.Null(Main.ReceivedObjects[1, 2]);
                Assert.DoesNotContain("Zweite", File.ReadAllText(Host.File("ReceivedObjects.txt"), Encoding.Default));
                // The count in the Inbox node label drops to 1.
                Assert.Equal("Inbox (1)", Main.TreeView1.Nodes[1].Text);
                Assert.Equal(new[] { "Zweite", "1" }, new[] { Main.TrashObjects[0, 0], Main.TrashObjects[0, 5] });

                Host.Open("Trash");
                Host.Select(0);
                // In Trash ButtonMiddle restores: the trash slot and TrashObjects.txt lose the
                // text, and it is back among the first received slots.
                Host.Handler("ButtonMiddle_Click");
                Assert.Null(Main.TrashObjects[0, 0]);
                Assert.DoesNotContain("Zweite", File.ReadAllText(Host.File("TrashObjects.txt"), Encoding.Default));
                Assert.Contains("Zweite", Enumerable.Range(0, 3).Select(i => Main.ReceivedObjects[i, 2]));
            }
        }

        [Fact]
        public void EmptyTrashAsksFirst()
        {
            using (TestHost Host = WithMessages())
            {
                MainForm Main = Host.Main;
                Host.Open("Sent items");
                Host.Select(0);
                // In Sent items ButtonRight moves the selected message to the trash, with no
                // answer set beforehand.
                Host.Handler("ButtonRight_Click");
                Host.Open("Trash");
                Assert.Equal(1, Main.DataGridView1.Rows.Count);

                Host.Answer = DialogResult.No;
                // In Trash ButtonRight empties the trash, and only after a Yes answer.
                Host.Handler("ButtonRight_Click");
                Assert.Equal("Gesendet eins", Main.TrashObjects[0, 0]);

                Host.Answer = DialogResult.Yes;
                Host.Handler("ButtonRight_Click");
                Assert.Null(Main.TrashObjects[0, 0]);
                Assert.Contains("The trash has been emptied!", Host.Boxes);
            }
        }
    }
}
