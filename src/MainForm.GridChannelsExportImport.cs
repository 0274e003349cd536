/*
 * Handles the MainForm grid and menu actions: deleting, opening and editing grid rows, sending and
 * receiving per channel, and exporting and importing the stored data files. CurrentDataGridView
 * selects which in-memory string table a grid row belongs to. A hidden cell in each row holds that
 * row's index into the table, so the mapping survives sorting. Changes to a table are written back
 * through the matching Method.Backup* call. Handlers that show dialogs or change data stop
 * TimerReceive first and restart it only when AutomaticReceive is above zero. Exports copy a file
 * from UserDataPath, and imports either replace that file and reload it, or parse length-prefixed
 * records and merge them.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SMSCenter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Deletes the selected row of the current view, or empties the trash when view 7 is shown.
        /// Each view reads the row's table index from a different cell: view 4 uses cell 5 for
        /// SendObjects, view 5 uses cell 2 for Contacts, view 3 uses cell 3 for Outbox, view 2 uses
        /// cell 4 for ReceivedObjects, and view 1 uses cell 2 for Drafts.
        /// </summary>
        private void ButtonRight_Click(System.Object sender, System.EventArgs e)
        {
            // The receive timer stays stopped while the tables are changed, so a tick cannot run
            // in between. The last step of the method restarts it only if AutomaticReceive is
            // above zero.
            TimerReceive.Stop();
            if (DataGridView1.SelectedRows.Count > 0)
            {
                if (CurrentDataGridView == 4)
                {
                    // The button is disabled during the deletion and enabled again after the
                    // backup, so a second click cannot act on a half-removed entry.
                    ButtonRight.Enabled = false;
                    // The table index comes from cell 5 rather than from the row position, because
                    // the grid can be sorted by column and row order then no longer matches table
                    // order.
                    int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value);

                    // The entry is copied into the trash before its slot is cleared. Column 4 is
                    // passed first here, and the last argument is 2, while the received-message
                    // branch passes 1.
                    Method.FillInTrashObjects(this, SendObjects[i, 4], SendObjects[i, 0], SendObjects[i, 1], SendObjects[i, 2], SendObjects[i, 3], 2);

                    // The slot is set to null rather than removed, so the indices stored in the
                    // other rows' hidden cells stay valid.
                    SendObjects[i, 0] = null;
                    SendObjects[i, 1] = null;
                    SendObjects[i, 2] = null;
                    SendObjects[i, 3] = null;
                    SendObjects[i, 4] = null;

                    DataGridView1.Rows.Remove(DataGridView1.CurrentRow);

                    TextBoxMessageText.Text = "";
                    // The change is written to disk right away, so the file matches the in-memory
                    // table after every deletion.
                    Method.BackupSendObjects(this);
                    ButtonRight.Enabled = true;
                }
                else if (CurrentDataGridView == 5)
                {
                    ButtonRight.Enabled = false;
                    // Contacts are deleted only after a Yes.
                    if (MessageBox.Show(LanguageFile[27] + "?", "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Pending window messages are processed after the confirmation dialog
                        // closes and before the table is changed.
                        Application.DoEvents();
                        int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);

                        // Contacts has two columns per entry, so clearing both empties the slot.
                        // The contact is not copied to the trash.
                        Contacts[i, 0] = null;
                        Contacts[i, 1] = null;
                        DataGridView1.Rows.Remove(DataGridView1.CurrentRow);

                        TextBoxMessageText.Text = "";
                        Method.BackupContacts(this);
                    }
                    ButtonRight.Enabled = true;
                }
                else if (CurrentDataGridView == 3)
                {
                    ButtonRight.Enabled = false;
                    int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[3].Value);

                    Outbox[i, 0] = null;
                    Outbox[i, 1] = null;
                    Outbox[i, 2] = null;
                    Outbox[i, 3] = null;

                    DataGridView1.Rows.Remove(DataGridView1.CurrentRow);

                    // The node text is read as a label followed by a count in parentheses. The
                    // count is the text between the first "(" and the first ")", so the text must
                    // contain both.
                    int j = TreeView1.Nodes[2].Text.IndexOf("(");
                    int k = TreeView1.Nodes[2].Text.IndexOf(")");
                    int l = Convert.ToInt32(TreeView1.Nodes[2].Text.Substring(j + 1, k - j - 1));
                    // With a count of 1 the last entry is gone, so the node text is reset to the
                    // plain label LanguageFile[5] without a number.
                    if (l == 1)
                    {
                        TreeView1.Nodes[2].Text = LanguageFile[5];
                    }
                    else
                    {
                        // The count is decremented inside the expression. For example, a label
                        // ending in "(3)" keeps everything up to and including "(", then appends
                        // "2)".
                        TreeView1.Nodes[2].Text = TreeView1.Nodes[2].Text.Substring(0, j + 1) + Convert.ToString(l = l - 1) + ")";
                    }

                    TextBoxMessageText.Text = "";
                    Method.BackupOutbox(this);
                    ButtonRight.Enabled = true;
                }
                else if (CurrentDataGridView == 2)
                {
                    ButtonRight.Enabled = false;
                    int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);

                    // ReceivedObjects columns are passed to the trash in the order 0, 2, 3, 1,
                    // with an empty string in the fifth position, so that they line up with the
                    // parameter order used for SendObjects.
                    Method.FillInTrashObjects(this, ReceivedObjects[i, 0], ReceivedObjects[i, 2], ReceivedObjects[i, 3], ReceivedObjects[i, 1], "", 1);

                    ReceivedObjects[i, 0] = null;
                    ReceivedObjects[i, 1] = null;
                    ReceivedObjects[i, 2] = null;
                    ReceivedObjects[i, 3] = null;

                    DataGridView1.Rows.Remove(DataGridView1.CurrentRow);

                    int j = TreeView1.Nodes[1].Text.IndexOf("(");
                    int k = TreeView1.Nodes[1].Text.IndexOf(")");
                    // This uses the same "(N)" parsing as the branch above, here for node 1. When
                    // the count was 1, the text falls back to LanguageFile[3].
                    int l = Convert.ToInt32(TreeView1.Nodes[1].Text.Substring(j + 1, k - j - 1));
                    if (l == 1)
                    {
                        TreeView1.Nodes[1].Text = LanguageFile[3];
                    }
                    else
                    {
                        TreeView1.Nodes[1].Text = TreeView1.Nodes[1].Text.Substring(0, j + 1) + Convert.ToString(l = l - 1) + ")";
                    }

                    TextBoxMessageText.Text = "";
                    Method.BackupReceivedObjects(this);
                    ButtonRight.Enabled = true;
                }
                else if (CurrentDataGridView == 1)
                {
                    ButtonRight.Enabled = false;
                    // Drafts, like contacts, are deleted only after a Yes, and they are not copied
                    // to the trash.
                    if (MessageBox.Show(LanguageFile[69] + "?", "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Application.DoEvents();
                        int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);

                        Drafts[i, 0] = null;
                        Drafts[i, 1] = null;
                        DataGridView1.Rows.Remove(DataGridView1.CurrentRow);

                        TextBoxMessageText.Text = "";
                        Method.BackupDrafts(this);
                    }
                    ButtonRight.Enabled = true;
                }
            }

            // The trash branch sits outside the selection check, so emptying the trash works even
            // when no row is selected.
            if (CurrentDataGridView == 7)
            {
                DialogResult Res;
                Res = MessageBox.Show(LanguageFile[125], "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Res == DialogResult.Yes)
                {
                    // TrashObjects has six columns, so Length / 6 is its number of rows. For
                    // example, a 100×6 table has a Length of 600, which gives 100 rows to clear.
                    for (int i = 0; i < TrashObjects.Length / 6; i++)
                    {
                        TrashObjects[i, 0] = null;
                        TrashObjects[i, 1] = null;
                        TrashObjects[i, 2] = null;
                        TrashObjects[i, 3] = null;
                        TrashObjects[i, 4] = null;
                        TrashObjects[i, 5] = null;
                    }

                    DataGridView1.Rows.Clear();
                    TextBoxMessageText.Text = "";

                    // The confirmation is shown before BackupTrashObjects writes the emptied table
                    // to disk.
                    MessageBox.Show(LanguageFile[57] + "!", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Method.BackupTrashObjects(this);
                }
            }

            // The timer is restarted only when automatic receiving is enabled, so a manual-only
            // setup stays without timed receives.
            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        private void DataGridView1_SelectionChanged(System.Object sender, System.EventArgs e)
        {
            // While InitDataGridView is set, selection changes do not update the message text box.
            if (!InitDataGridView)
            {
                if (DataGridView1.SelectedRows.Count > 0)
                {
                    Method.ShowSelectedDgvRowInTextbox(this);
                }
            }
        }

        /// <summary>
        /// Opens the entry behind a double-clicked row. View 1 edits a draft in the NewSms dialog,
        /// view 2 starts a reply to a received message, and view 5 edits a contact.
        /// </summary>
        private void DataGridView1_CellDoubleClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            TimerReceive.Stop();
            if (CurrentDataGridView == 1)
            {
                int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);

                // SmsText and Recipient are form fields that NewSms reads from the passed form.
                // Line breaks are converted to CR LF, which the Windows text box needs to show
                // them as new lines.
                SmsText = Method.ReplaceLineFeedToCarriageReturnLineFeed((Drafts[i, 1]));
                Recipient = Drafts[i, 0];

                NewSms newSms = new NewSms(this);
                newSms.ShowDialog();

                // The grid is reloaded after the modal dialog closes, so any draft that was added
                // or changed appears.
                Method.LoadDataGridView(CurrentDataGridView, this);
            }
            else if (CurrentDataGridView == 2)
            {
                int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
                // Column 1 of ReceivedObjects is passed to NewReply as the reply target.
                Method.NewReply(this, ReceivedObjects[i, 1]);
            }
            else if (CurrentDataGridView == 5)
            {
                // UseToChange is set for the whole edit and cleared at the end of the branch.
                UseToChange = true;
                string name = "", number = "";

                if (DataGridView1.SelectedRows.Count > 0)
                {
                    int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
                    name = Contacts[i, 0];
                    number = Contacts[i, 1];

                    // The old slot is cleared before ChangeContact runs. If Change is false
                    // afterwards, FillInContacts stores the original name and number again, so the
                    // contact is kept. With no row selected, both values stay empty strings.
                    Contacts[i, 0] = null;
                    Contacts[i, 1] = null;
                    Method.ChangeContact(this, name, number);
                }

                if (!Change)
                {
                    Method.FillInContacts(this, name, number);
                }

                // The grid is reloaded before the backup, so the view and the file both reflect
                // the edited table.
                Method.LoadDataGridView(CurrentDataGridView, this);
                Method.BackupContacts(this);

                UseToChange = false;
            }

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        /// <summary>
        /// A click on cell content and a click on any cell both show the selected row in the text
        /// box. Both only act when a row is selected.
        /// </summary>
        private void DataGridView1_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (DataGridView1.SelectedRows.Count > 0)
            {
                Method.ShowSelectedDgvRowInTextbox(this);
            }
        }

        private void DataGridView1_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (DataGridView1.SelectedRows.Count > 0)
            {
                Method.ShowSelectedDgvRowInTextbox(this);
            }
        }

        private void ButtonAllSendAndReceive_Click(System.Object sender, System.EventArgs e)
        {
            Method.AllSendAndReceive(this);
        }

        /// <summary>
        /// Each of the 30 receive menu items passes its own fixed channel number to
        /// SingleChannelReceive. Channel 1 is this one, and the numbering runs up to 30.
        /// </summary>
        private void ToolStripMenuItemChannelReceive1_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 1);
        }

        private void ToolStripMenuItemChannelReceive2_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 2);
        }

        private void ToolStripMenuItemChannelReceive3_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 3);
        }

        private void ToolStripMenuItemChannelReceive4_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 4);
        }

        private void ToolStripMenuItemChannelReceive5_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 5);
        }

        private void ToolStripMenuItemChannelReceive6_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 6);
        }

        private void ToolStripMenuItemChannelReceive7_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 7);
        }

        private void ToolStripMenuItemChannelReceive8_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 8);
        }

        private void ToolStripMenuItemChannelReceive9_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 9);
        }

        private void ToolStripMenuItemChannelReceive10_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 10);
        }

        private void ToolStripMenuItemChannelReceive11_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 11);
        }

        private void ToolStripMenuItemChannelReceive12_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 12);
        }

        private void ToolStripMenuItemChannelReceive13_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 13);
        }

        private void ToolStripMenuItemChannelReceive14_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 14);
        }

        private void ToolStripMenuItemChannelReceive15_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 15);
        }

        private void ToolStripMenuItemChannelReceive16_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 16);
        }

        private void ToolStripMenuItemChannelReceive17_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 17);
        }

        private void ToolStripMenuItemChannelReceive18_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 18);
        }

        private void ToolStripMenuItemChannelReceive19_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 19);
        }

        private void ToolStripMenuItemChannelReceive20_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 20);
        }

        private void ToolStripMenuItemChannelReceive21_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 21);
        }

        private void ToolStripMenuItemChannelReceive22_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 22);
        }

        private void ToolStripMenuItemChannelReceive23_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 23);
        }

        private void ToolStripMenuItemChannelReceive24_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 24);
        }

        private void ToolStripMenuItemChannelReceive25_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 25);
        }

        private void ToolStripMenuItemChannelReceive26_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 26);
        }

        private void ToolStripMenuItemChannelReceive27_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 27);
        }

        private void ToolStripMenuItemChannelReceive28_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 28);
        }

        private void ToolStripMenuItemChannelReceive29_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 29);
        }

        private void ToolStripMenuItemChannelReceive30_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelReceive(this, 30);
        }

        /// <summary>
        /// The 30 send menu items follow the same pattern and pass channels 1 to 30 to
        /// SingleChannelSend.
        /// </summary>
        private void ToolStripMenuItemChannelSend1_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 1);
        }

        private void ToolStripMenuItemChannelSend2_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 2);
        }

        private void ToolStripMenuItemChannelSend3_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 3);
        }

        private void ToolStripMenuItemChannelSend4_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 4);
        }

        private void ToolStripMenuItemChannelSend5_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 5);
        }

        private void ToolStripMenuItemChannelSend6_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 6);
        }

        private void ToolStripMenuItemChannelSend7_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 7);
        }

        private void ToolStripMenuItemChannelSend8_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 8);
        }

        private void ToolStripMenuItemChannelSend9_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 9);
        }

        private void ToolStripMenuItemChannelSend10_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 10);
        }

        private void ToolStripMenuItemChannelSend11_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 11);
        }

        private void ToolStripMenuItemChannelSend12_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 12);
        }

        private void ToolStripMenuItemChannelSend13_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 13);
        }

        private void ToolStripMenuItemChannelSend14_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 14);
        }

        private void ToolStripMenuItemChannelSend15_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 15);
        }

        private void ToolStripMenuItemChannelSend16_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 16);
        }

        private void ToolStripMenuItemChannelSend17_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 17);
        }

        private void ToolStripMenuItemChannelSend18_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 18);
        }

        private void ToolStripMenuItemChannelSend19_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 19);
        }

        private void ToolStripMenuItemChannelSend20_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 20);
        }

        private void ToolStripMenuItemChannelSend21_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 21);
        }

        private void ToolStripMenuItemChannelSend22_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 22);
        }

        private void ToolStripMenuItemChannelSend23_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 23);
        }

        private void ToolStripMenuItemChannelSend24_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 24);
        }

        private void ToolStripMenuItemChannelSend25_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 25);
        }

        private void ToolStripMenuItemChannelSend26_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 26);
        }

        private void ToolStripMenuItemChannelSend27_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 27);
        }

        private void ToolStripMenuItemChannelSend28_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 28);
        }

        private void ToolStripMenuItemChannelSend29_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 29);
        }

        private void ToolStripMenuItemChannelSend30_Click(System.Object sender, System.EventArgs e)
        {
            Method.SingleChannelSend(this, 30);
        }

        private void DataGridView1_ColumnHeaderMouseClick(System.Object sender, DataGridViewCellMouseEventArgs e)
        {
            // The sort state is kept per view, in row CurrentDataGridView - 1, so views 1 and up
            // map to rows 0 and up. Column 0 stores the clicked column index, and column 1 stores
            // the SortOrder enum as an int (None 0, Ascending 1, Descending 2).
            DgvSortMode[CurrentDataGridView - 1, 0] = e.ColumnIndex;
            DgvSortMode[CurrentDataGridView - 1, 1] = Convert.ToInt32(DataGridView1.SortOrder);
        }

        private void TimerReceive_Tick(object sender, EventArgs e)
        {
            // Every tick is traced, but receiving happens only when Dongle is true.
            Method.AddToTrace(this, "Timer Receive Tick");

            if (Dongle)
            {
                Method.AllReceive(this, true);
            }
        }

        /// <summary>
        /// Exports the phonebook by copying the stored Contacts.txt byte for byte, so the exported
        /// file has the same layout that the import handler parses.
        /// </summary>
        private void ToolStripMenuItemExportPhonebook_Click(System.Object sender, System.EventArgs e)
        {
            TimerReceive.Stop();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = LanguageFile[96] + " (*.scp)|*.scp";
            saveFileDialog.Title = LanguageFile[100];
            saveFileDialog.AddExtension = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string sFile = saveFileDialog.FileName;
                // The target path is rebuilt from FileInfo.DirectoryName and Name. This gives the
                // same file the dialog returned.
                FileInfo fiFile = new FileInfo(sFile);

                if (File.Exists(fiFile.DirectoryName + "\\" + fiFile.Name))
                {
                    File.Delete(fiFile.DirectoryName + "\\" + fiFile.Name);
                }
                // Before the first save Contacts.txt does not exist yet; it is written first.
                if (!File.Exists(UserDataPath + "\\" + "Contacts.txt"))
                    Method.BackupContacts(this);
                byte[] uaBytes = File.ReadAllBytes(UserDataPath + "\\" + "Contacts.txt");
                File.WriteAllBytes(fiFile.DirectoryName + "\\" + fiFile.Name, uaBytes);
            }

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        /// <summary>
        /// Exports drafts the same way as the phonebook, from Drafts.txt to a .scd file. A backup
        /// is written first if Drafts.txt does not exist yet.
        /// </summary>
        private void ToolStripMenuItemExportDrafts_Click(System.Object sender, System.EventArgs e)
        {
            TimerReceive.Stop();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = LanguageFile[95] + " (*.scd)|*.scd";
            saveFileDialog.Title = LanguageFile[99];
            saveFileDialog.AddExtension = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string sFile = saveFileDialog.FileName;
                FileInfo fiFile = new FileInfo(sFile);

                if (File.Exists(fiFile.DirectoryName + "\\" + fiFile.Name))
                {
                    File.Delete(fiFile.DirectoryName + "\\" + fiFile.Name);
                }
                if (!File.Exists(UserDataPath + "\\" + "Drafts.txt"))
                    Method.BackupDrafts(this);
                byte[] uaBytes = File.ReadAllBytes(UserDataPath + "\\" + "Drafts.txt");
                File.WriteAllBytes(fiFile.DirectoryName + "\\" + fiFile.Name, uaBytes);
            }

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        /// <summary>
        /// Exports SendObjects.txt to a .scs file. BackupSendObjects creates the source file first
        /// when it is missing.
        /// </summary>
        private void ToolStripMenuItemExportSendObjects_Click(System.Object sender, System.EventArgs e)
        {
            TimerReceive.Stop();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = LanguageFile[97] + " (*.scs)|*.scs";
            saveFileDialog.Title = LanguageFile[101];
            saveFileDialog.AddExtension = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string sFile = saveFileDialog.FileName;
                FileInfo fiFile = new FileInfo(sFile);

                if (File.Exists(fiFile.DirectoryName + "\\" + fiFile.Name))
                {
                    File.Delete(fiFile.DirectoryName + "\\" + fiFile.Name);
                }
                if (!File.Exists(UserDataPath + "\\" + "SendObjects.txt"))
                    Method.BackupSendObjects(this);
                byte[] uaBytes = File.ReadAllBytes(UserDataPath + "\\" + "SendObjects.txt");
                File.WriteAllBytes(fiFile.DirectoryName + "\\" + fiFile.Name, uaBytes);
            }

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        /// <summary>
        /// Exports ReceivedObjects.txt to a .scr file, creating it through BackupReceivedObjects
        /// when it is missing.
        /// </summary>
        private void ToolStripMenuItemExportReceivedObjects_Click(System.Object sender, System.EventArgs e)
        {
            TimerReceive.Stop();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = LanguageFile[98] + " (*.scr)|*.scr";
            saveFileDialog.Title = LanguageFile[102];
            saveFileDialog.AddExtension = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string sFile = saveFileDialog.FileName;
                FileInfo fiFile = new FileInfo(sFile);

                if (File.Exists(fiFile.DirectoryName + "\\" + fiFile.Name))
                {
                    File.Delete(fiFile.DirectoryName + "\\" + fiFile.Name);
                }
                if (!File.Exists(UserDataPath + "\\" + "ReceivedObjects.txt"))
                    Method.BackupReceivedObjects(this);
                byte[] uaBytes = File.ReadAllBytes(UserDataPath + "\\" + "ReceivedObjects.txt");
                File.WriteAllBytes(fiFile.DirectoryName + "\\" + fiFile.Name, uaBytes);
            }

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        /// <summary>
        /// Exports the trace log. This export has no backup step, so Trace.txt must already exist
        /// under UserDataPath when the copy runs.
        /// </summary>
        private void TraceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TimerReceive.Stop();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = LanguageFile[129] + " (*.txt)|*.txt";
            saveFileDialog.Title = LanguageFile[130];
            saveFileDialog.AddExtension = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string sFile = saveFileDialog.FileName;
                FileInfo fiFile = new FileInfo(sFile);

                if (File.Exists(fiFile.DirectoryName + "\\" + fiFile.Name))
                {
                    File.Delete(fiFile.DirectoryName + "\\" + fiFile.Name);
                }
                byte[] uaBytes = File.ReadAllBytes(UserDataPath + "\\" + "Trace.txt");
                File.WriteAllBytes(fiFile.DirectoryName + "\\" + fiFile.Name, uaBytes);
            }

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        /// <summary>
        /// Imports a phonebook file. Yes replaces Contacts.txt with the file and reloads all
        /// tables. No parses the file and adds each record through FillInContacts.
        /// </summary>
        private void ToolStripMenuItemImportPhonebook_Click(System.Object sender, System.EventArgs e)
        {
            TimerReceive.Stop();

            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

            OpenFileDialog1.Filter = LanguageFile[96] + " (*.scp)|*.scp";
            OpenFileDialog1.Title = LanguageFile[104];

            // This local array hides the Contacts field inside this method. It only stages parsed
            // records, and its 10000 rows cap how many records one import can hold. The real
            // contact table is changed only through FillInContacts.
            string[,] Contacts = new string[10000, 2];

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The check uses the last four characters in upper case, so "book.scp" and
                // "BOOK.SCP" both give ".SCP". Any other ending shows a message, restarts the
                // timer if needed, and returns without importing.
                string Ending = OpenFileDialog1.FileName.Substring(OpenFileDialog1.FileName.Length - 4, 4).ToUpper();
                if (Ending != ".SCP")
                {
                    MessageBox.Show(LanguageFile[108], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (AutomaticReceive > 0)
                    {
                        TimerReceive.Start();
                    }
                    return;
                }

                DialogResult Res;
                Res = MessageBox.Show(LanguageFile[112] + "\r\n\r\n" + LanguageFile[113], "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // The other branches follow the Yes/No answer. Closing the dialog any other way is
                // not possible with MessageBoxButtons.YesNo.
                Application.DoEvents();
                if (Res == DialogResult.Yes)
                {
                    byte[] uaBytes = File.ReadAllBytes(OpenFileDialog1.FileName);
                    File.WriteAllBytes(UserDataPath + "\\" + "Contacts.txt", uaBytes);
                    // LoadObjects rereads the stored files, so the replaced Contacts.txt takes
                    // effect without a restart.
                    Method.LoadObjects(this);
                }
                else if (Res == DialogResult.No)
                {
                    string[] ImportContacts = new string[Contacts.Length / 2];
                    // Each byte is expected to decode to one character, as with a single-byte
                    // default code page, so the four-character length prefix and the character
                    // counts below match the bytes written on export.
                    string InputString = System.Text.Encoding.Default.GetString(File.ReadAllBytes(OpenFileDialog1.FileName));
                    int Pos;
                    int Start = 0;
                    uint Len;
                    int i = 0;

                    while (Start < InputString.Length)
                    {
                        // Each record is a four-character length prefix followed by that many
                        // characters. For example, a first record of 12 characters occupies
                        // positions 4 to 15, and Start moves from 0 to 0 + 12 + 4 = 16 for the
                        // next record.
                        Len = Lib.LittleEndianStringToLongWord(InputString.Substring(Start, 4));
                        // The file may contain at most 10000 records, because ImportContacts has
                        // Contacts.Length / 2 slots.
                        ImportContacts[i] = InputString.Substring(Start + 4, (int)Len); Start = (Start + (int)Len + 4);
                        i++;
                    }

                    for (i = 0; i < Contacts.Length / 2; i++)
                    {
                        // Slots past the last parsed record stay null and are skipped, so only as
                        // many entries are split as the file held.
                        if (ImportContacts[i] == null)
                        {
                            continue;
                        }
                        Start = 0;
                        // A record is name, 'ÿ', number, 'ÿ'. For "Annÿ123ÿ" the first Pos is 3,
                        // which gives the name "Ann" and Start 4. The second search runs on "123ÿ"
                        // and returns 3, a length relative to Start, so Substring(4, 3) gives
                        // "123".
                        Pos = ImportContacts[i].IndexOf('ÿ');
                        Contacts[i, 0] = ImportContacts[i].Substring(0, Pos);
                        Start = Pos + 1;
                        Pos = ImportContacts[i].Substring(Start).IndexOf('ÿ');
                        Contacts[i, 1] = ImportContacts[i].Substring(Start, Pos);
                    }

                    // Missing parts become empty strings, and entries with both name and number
                    // empty are skipped. When FillInContacts returns false, a message with
                    // LanguageFile[71] and the name is shown, and the loop goes on with the next
                    // entry.
                    for (i = 0; i < Contacts.Length / 2; i++)
                    {
                        // Pending messages are processed on each of the 10000 passes, so the
                        // window keeps responding during a long import.
                        Application.DoEvents();
                        if (Contacts[i, 0] == null)
                        {
                            Contacts[i, 0] = "";
                        }
                        if (Contacts[i, 1] == null)
                        {
                            Contacts[i, 1] = "";
                        }
                        if ((Contacts[i, 0] != "" | Contacts[i, 1] != "") && !Method.FillInContacts(this, (Contacts[i, 0]), (Contacts[i, 1])))
                        {
                            MessageBox.Show(LanguageFile[71] + ":\r\n\r\n" + Contacts[i, 0], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                // The current grid is reloaded after either branch, so the view shows the replaced
                // or merged contacts.
                Method.LoadDataGridView(CurrentDataGridView, this);
            }

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        /// <summary>
        /// Imports drafts the same way as the phonebook. Yes replaces Drafts.txt and reloads, while
        /// No parses records and adds each one through FillInDrafts.
        /// </summary>
        private void ToolStripMenuItemImportDrafts_Click(System.Object sender, System.EventArgs e)
        {
            TimerReceive.Stop();

            // This staging table has 1000 rows, so a merged drafts file may hold at most 1000
            // records. It does not hide the Drafts field.
            string[,] Draft = new string[1000, 2];

            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();

            OpenFileDialog1.Filter = LanguageFile[95] + " (*.scd)|*.scd";
            OpenFileDialog1.Title = LanguageFile[103];

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string Ending = OpenFileDialog1.FileName.Substring(OpenFileDialog1.FileName.Length - 4, 4).ToUpper();
                if (Ending != ".SCD")
                {
                    MessageBox.Show(LanguageFile[107], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (AutomaticReceive > 0)
                    {
                        TimerReceive.Start();
                    }
                    return;
                }

                DialogResult Res;
                Res = MessageBox.Show(LanguageFile[126] + "\r\n\r\n" + LanguageFile[113], "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Res == DialogResult.Yes)
                {
                    byte[] uaBytes = File.ReadAllBytes(OpenFileDialog1.FileName);
                    File.WriteAllBytes(UserDataPath + "\\" + "Drafts.txt", uaBytes);
                    Method.LoadObjects(this);
                }
                else if (Res == DialogResult.No)
                {
                    string[] ImportDrafts = new string[Draft.Length / 2];
                    string InputString = System.Text.Encoding.Default.GetString(File.ReadAllBytes(OpenFileDialog1.FileName));
                    int Pos;
                    int Start = 0;
                    uint Len;
                    int i = 0;

                    while (Start < InputString.Length)
                    {
                        Len = Lib.LittleEndianStringToLongWord(InputString.Substring(Start, 4));

                        // This uses the same length-prefixed layout as the phonebook file: four
                        // characters of length, then the record, with Start advancing by Len + 4.
                        ImportDrafts[i] = InputString.Substring(Start + 4, (int)Len); Start = (Start + (int)Len + 4);
                        i++;
                    }

                    for (i = 0; i < Draft.Length / 2; i++)
                    {
                        if (ImportDrafts[i] == null)
                        {
                            continue;
                        }
                        Start = 0;
                        // Each draft record is split at the two 'ÿ' marks in the same way as a
                        // contact. The first part goes to column 0 and the second to column 1.
                        Pos = ImportDrafts[i].IndexOf('ÿ');
                        Draft[i, 0] = ImportDrafts[i].Substring(0, Pos);
                        Start = Pos + 1;
                        Pos = ImportDrafts[i].Substring(Start).IndexOf('ÿ');
                        Draft[i, 1] = ImportDrafts[i].Substring(Start, Pos);
                    }

                    for (i = 0; i < Draft.Length / 2; i++)
                    {
                        Application.DoEvents();
                        if (Draft[i, 0] == null)
                        {
                            Draft[i, 0] = "";
                        }
                        if (Draft[i, 1] == null)
                        {
                            Draft[i, 1] = "";
                        }
                        // Entries with both parts empty are skipped. The result of FillInDrafts is
                        // not checked, so no message is shown for drafts that fail to be added.
                        if (Draft[i, 0] != "" | Draft[i, 1] != "")
                        {
                            Method.FillInDrafts(this, (Draft[i, 0]), (Draft[i, 1]));
                        }
                    }
                }
                // The current view is reloaded after both import paths, so new drafts appear when
                // the drafts grid is shown.
                Method.LoadDataGridView(CurrentDataGridView, this);
            }

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }

        }
    }
}
