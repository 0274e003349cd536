/*
 * Starts the main window and handles the message grid's right-click menu. A right click selects
 * the row under the pointer, and the chosen item then acts on that row according to which list the
 * grid shows (CurrentDataGridView 1, 2, 3, 4, 5 or 7). Each row stores, in a fixed column, its
 * entry's index in one of the form's two-dimensional arrays (Drafts, ReceivedObjects, Outbox,
 * SendObjects, Contacts, TrashObjects). Handlers read that index, change or null the array slots,
 * and call the matching Method.Backup routine to persist them. The receive timer is paused
 * throughout, and the grid is rebuilt from the arrays at the end.
 */
using System;
using System.Windows.Forms;

namespace SMSCenter
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One static tray icon, created when the class is first used and shared by every MainForm
        /// instance in the process.
        /// </summary>
        public static System.Windows.Forms.NotifyIcon NotifyIconTray = new System.Windows.Forms.NotifyIcon();

        /// <summary>
        /// Windows Forms needs a single-threaded COM apartment on the UI thread for dialogs such as
        /// the print dialog.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Blocks until the main form closes and its message loop ends.
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Menu items are identified by comparing their display text with entries of LanguageFile,
        /// so an item's text must equal the matching entry exactly. The same entry, such as
        /// LanguageFile[17], means different actions in different views.
        /// </summary>
        private  void DataGridViewContextMenuStrip_ItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {
            // Keeps automatic receiving from firing while the arrays are edited and modal dialogs
            // are open; it is restarted at the end only when AutomaticReceive is above zero.
            TimerReceive.Stop();
            // Closing the menu and pumping messages lets it disappear from the screen before any
            // message box or dialog opens.
            DataGridViewContextMenuStrip.Close();
            Application.DoEvents();
            // Every item works on the selected row; with none (a right click on empty space
            // clears it) no branch runs.
            switch (DataGridView1.SelectedRows.Count > 0 ? CurrentDataGridView : 0)
            {
                // Drafts view: the row's column 2 holds the index into Drafts, whose slot 0 is the
                // recipient and slot 1 the text.
                case 1:
                    if ((e.ClickedItem.Text == LanguageFile[70]))
                    {
                        Int32 SelectedRow;
                        // Convert.ToInt32 turns the cell's stored value into an array index. That
                        // index is a Drafts slot, not the grid row number.
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
                        // Stored line feeds are widened to CR LF before the text is handed to the
                        // new-message dialog.
                        SmsText = Method.ReplaceLineFeedToCarriageReturnLineFeed(Drafts[SelectedRow, 1]);
                        Recipient = Drafts[SelectedRow, 0];
                        // SmsText and Recipient are set on this form before the modal NewSms
                        // dialog, which receives this form, opens. ShowDialog returns only when
                        // the dialog closes, so the grid reload below sees its result.
                        new NewSms(this).ShowDialog();
                        Method.LoadDataGridView(CurrentDataGridView, this);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[44]))
                    {
                        Int32 SelectedRow;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
                        // UseAsDraft stays true only while the dialog is open and is reset right
                        // after it closes.
                        UseAsDraft = true;
                        SmsText = Method.ReplaceLineFeedToCarriageReturnLineFeed(Drafts[SelectedRow, 1]);
                        Recipient = Drafts[SelectedRow, 0];
                        new NewSms(this).ShowDialog();
                        Method.LoadDataGridView(CurrentDataGridView, this);
                        UseAsDraft = false;
                        // Change set to true means the draft was used, so its Drafts slot is
                        // emptied. Otherwise the draft stays as it was.
                        if ((Change == true))
                        {
                            Drafts[SelectedRow, 0] = null;
                            Drafts[SelectedRow, 1] = null;
                        }
                        Method.LoadDataGridView(CurrentDataGridView, this);
                        // Persists Drafts after the slot may have been cleared. Without this call
                        // a removed draft would come back from the backup.
                        Method.BackupDrafts(this);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[69]))
                    {
                        // Deletes only after the user confirms with Yes. A No answer leaves the
                        // array and the grid untouched.
                        if ((MessageBox.Show(LanguageFile[69] + "?", "SMS Center", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                        {
                            Application.DoEvents();
                            Int32 SelectedRow;
                            SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
                            // Nulling both slots frees the entry. Removing the grid row keeps the
                            // display in step before the final reload.
                            Drafts[SelectedRow, 0] = null;
                            Drafts[SelectedRow, 1] = null;
                            DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
                            TextBoxMessageText.Text = "";
                            Method.BackupDrafts(this);
                            ButtonRight.Enabled = true;
                        }
                    }
                    break;
                // Received view: column 4 holds the ReceivedObjects index. Slot 1 is used as the
                // phone number for the reply, contact and name lookup calls, slot 2 is the message
                // text, and slot 0 is printed under LanguageFile[40].
                case 2:
                    if ((e.ClickedItem.Text == LanguageFile[15]))
                    {
                        // Replying goes to the number in slot 1. Forwarding at the next branch
                        // passes the text in slot 2 instead.
                        Method.NewReply(this, ReceivedObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value), 1]);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[16]))
                    {
                        Method.NewTransmit(this, ReceivedObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value), 2]);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[17]))
                    {
                        Int32 SelectedRow;
                        Int32 Node2Length;
                        Int32 StartPos;
                        Int32 EndPos;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
                        // The message is copied to the trash before its slots are nulled. The
                        // trailing 1 marks it as received, which is the type the restore branch in
                        // the trash view checks. The empty string fills a field that received
                        // messages do not have.
                        Method.FillInTrashObjects(this, ReceivedObjects[SelectedRow, 0], ReceivedObjects[SelectedRow, 2], ReceivedObjects[SelectedRow, 3], ReceivedObjects[SelectedRow, 1], "", 1);
                        ReceivedObjects[SelectedRow, 0] = null;
                        ReceivedObjects[SelectedRow, 1] = null;
                        ReceivedObjects[SelectedRow, 2] = null;
                        ReceivedObjects[SelectedRow, 3] = null;
                        DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
                        // The node caption ends with a count in parentheses. The text between "("
                        // and ")" is parsed, so the caption must hold that form.
                        StartPos = TreeView1.Nodes[1].Text.IndexOf("(");
                        EndPos = TreeView1.Nodes[1].Text.IndexOf(")");
                        Node2Length = Convert.ToInt32(TreeView1.Nodes[1].Text.Substring(StartPos + 1, EndPos - (StartPos + 1)));
                        // For example "Label (3)" becomes "Label (2)". A count of 1 going to zero
                        // resets the caption to LanguageFile[3] with no count.
                        if ((Node2Length == 1))
                        {
                            TreeView1.Nodes[1].Text = LanguageFile[3];
                        }
                        else
                        {
                            // Interlocked.Decrement lowers the local copy and returns the new
                            // value, which replaces the text after "(".
                            TreeView1.Nodes[1].Text = TreeView1.Nodes[1].Text.Substring(0, StartPos + 1) + Convert.ToString(System.Threading.Interlocked.Decrement(ref Node2Length)) + ")";
                        }
                        TextBoxMessageText.Text = "";
                        // Persists ReceivedObjects; the trash copy was made by FillInTrashObjects
                        // above.
                        Method.BackupReceivedObjects(this);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[137]))
                    {
                        // Opens the contact editor with an empty name and the sender's number.
                        Method.ChangeContact(this, "", ReceivedObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value), 1]);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[135]))
                    {
                        Int32 j;
                        Int32 SelectedRow;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
                        // The subject and body are built already percent-encoded: "%0a" is an
                        // encoded line feed, and spaces are replaced further down.
                        string eMailSubject = "SMS Center - " + LanguageFile[132] + " " + LanguageFile[136] + ": ";
                        // ReplaceNumberToName returns a different string only when the number
                        // belongs to a contact. Then the name is shown with the number in angle
                        // brackets, for example "Name <12345>". Otherwise the bare number is used.
                        if ((ReceivedObjects[SelectedRow, 1] != Method.ReplaceNumberToName(this, ReceivedObjects[SelectedRow, 1])))
                        {
                            eMailSubject = eMailSubject + Method.ReplaceNumberToName(this, ReceivedObjects[SelectedRow, 1]) + " <" + ReceivedObjects[SelectedRow, 1] + ">";
                        }
                        else
                        {
                            eMailSubject = eMailSubject + ReceivedObjects[SelectedRow, 1];
                        }
                        string eMailBody = "SMS Center - " + LanguageFile[132] + "%0a";
                        eMailBody = eMailBody + LanguageFile[64] + ": ";
                        if ((ReceivedObjects[SelectedRow, 1] != Method.ReplaceNumberToName(this, ReceivedObjects[SelectedRow, 1])))
                        {
                            eMailBody = eMailBody + Method.ReplaceNumberToName(this, ReceivedObjects[SelectedRow, 1]) + " <" + ReceivedObjects[SelectedRow, 1] + ">";
                        }
                        else
                        {
                            eMailBody = eMailBody + ReceivedObjects[SelectedRow, 1];
                        }
                        // The date-like value from slot 0 is inserted without escaping, so only
                        // the spaces in it are encoded by the loop below.
                        eMailBody = eMailBody + "%0a" + LanguageFile[40] + ": " + ReceivedObjects[SelectedRow, 0] + "%0a%0a";
                        eMailBody = eMailBody + "---%0a%0a";
                        eMailBody = eMailBody + Uri.EscapeDataString(ReceivedObjects[SelectedRow, 2]);
                        // Each space becomes "%20" and the scan restarts from index 1, since i is
                        // set to 0 and then incremented; the loop bound is re-read each pass
                        // because the string grows by two characters per replacement. Example:
                        // "SMS Center" becomes "SMS%20Center". The message text is escaped as a
                        // whole before, so its &, #, % and line breaks reach the mail client.
                        for (var i = 0; i < System.Convert.ToInt32(eMailSubject.Length); i++)
                        {
                            if (eMailSubject.Substring(System.Convert.ToInt32(i), 1) == " ")
                            {
                                eMailSubject = eMailSubject.Substring(0, System.Convert.ToInt32(i)) + "%20" + eMailSubject.Substring(System.Convert.ToInt32(i + 1));
                                i = 0;
                            }
                        }
                        // Same space-to-"%20" pass as the subject, applied to the body. Message
                        // text escaped earlier contains no spaces, so only the labels and header
                        // values are changed here.
                        for (j = 0; j < eMailBody.Length; j++)
                        {
                            if (eMailBody.Substring(j, 1) == " ")
                            {
                                eMailBody = eMailBody.Substring(0, j) + "%20" + eMailBody.Substring(j + 1); j = 0;
                            }
                        }
                        Method.NewEMail(this, "", eMailSubject, eMailBody);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[43]))
                    {
                        Int32 SelectedRow;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
                        // A fresh PrinterSettings each time drops any choices from an earlier
                        // print. Page ranges are disabled, so the whole text is always printed.
                        PrintDialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                        PrintDialog.AllowSomePages = false;
                        if ((PrintDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                        {
                            PrintDocument.DocumentName = "SMS";
                            PrintFileName = "SMS Center - " + LanguageFile[132];
                            // PrintText is laid out as a blank line, the sender (with contact name
                            // if known), the LanguageFile[40] value, a "---" rule and the message
                            // text with CR LF line breaks.
                            PrintText = "\r\n" + LanguageFile[64] + ": ";
                            if ((ReceivedObjects[SelectedRow, 1] != Method.ReplaceNumberToName(this, ReceivedObjects[SelectedRow, 1])))
                            {
                                PrintText = PrintText + Method.ReplaceNumberToName(this, ReceivedObjects[SelectedRow, 1]) + " <" + ReceivedObjects[SelectedRow, 1] + ">\r\n\r\n";
                            }
                            else
                            {
                                PrintText = PrintText + ReceivedObjects[SelectedRow, 1] + "\r\n\r\n";
                            }
                            PrintText = PrintText + LanguageFile[40] + ": " + ReceivedObjects[SelectedRow, 0] + "\r\n\r\n---\r\n\r\n" + Method.ReplaceLineFeedToCarriageReturnLineFeed(ReceivedObjects[SelectedRow, 2]);
                            // The page counters are reset to page 1 before each job, so an earlier
                            // job's counters do not carry over. The page count comes from the
                            // printer settings' MaximumPage.
                            StartPrintPage = 1;
                            AmountOfPrintPages = PrintDialog.PrinterSettings.MaximumPage;
                            PageNumber = 1;
                            PrintDocument.Print();
                        }
                    }
                    break;
                // Outbox view: column 3 holds the Outbox index. Deleting nulls its four slots with
                // no trash copy and decrements the count on tree node 2 the same way as for
                // received messages.
                case 3:
                    if ((e.ClickedItem.Text == LanguageFile[17]))
                    {
                        Int32 SelectedRow;
                        Int32 Node2Length;
                        Int32 StartPos;
                        Int32 EndPos;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[3].Value);
                        Outbox[SelectedRow, 0] = null;
                        Outbox[SelectedRow, 1] = null;
                        Outbox[SelectedRow, 2] = null;
                        Outbox[SelectedRow, 3] = null;
                        DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
                        StartPos = TreeView1.Nodes[2].Text.IndexOf("(");
                        EndPos = TreeView1.Nodes[2].Text.IndexOf(")");
                        Node2Length = Convert.ToInt32(TreeView1.Nodes[2].Text.Substring(StartPos + 1, EndPos - (StartPos + 1)));
                        // At a count of 1 the caption falls back to the plain LanguageFile[5]
                        // label, otherwise the number in parentheses is lowered by one.
                        if ((Node2Length == 1))
                        {
                            TreeView1.Nodes[2].Text = LanguageFile[5];
                        }
                        else
                        {
                            TreeView1.Nodes[2].Text = TreeView1.Nodes[2].Text.Substring(0, StartPos + 1) + Convert.ToString(System.Threading.Interlocked.Decrement(ref Node2Length)) + ")";
                        }
                        TextBoxMessageText.Text = "";
                        // Persists Outbox after the removal.
                        Method.BackupOutbox(this);
                    }
                    break;
                // Sent view: column 5 holds the SendObjects index. Slot 0 is the text, slot 2 the
                // recipient number and slot 4 the value shown under LanguageFile[50].
                case 4:
                    if ((e.ClickedItem.Text == LanguageFile[16]))
                    {
                        Method.NewTransmit(this, SendObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value), 0]);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[17]))
                    {
                        Int32 SelectedRow;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value);
                        // Sent messages go to the trash with type 2 and all five fields. The
                        // argument order here is the one the trash restore branch reverses.
                        Method.FillInTrashObjects(this, SendObjects[SelectedRow, 4], SendObjects[SelectedRow, 0], SendObjects[SelectedRow, 1], SendObjects[SelectedRow, 2], SendObjects[SelectedRow, 3], 2);
                        SendObjects[SelectedRow, 0] = null;
                        SendObjects[SelectedRow, 1] = null;
                        SendObjects[SelectedRow, 2] = null;
                        SendObjects[SelectedRow, 3] = null;
                        SendObjects[SelectedRow, 4] = null;
                        DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
                        TextBoxMessageText.Text = "";
                        Method.BackupSendObjects(this);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[137]))
                    {
                        Method.ChangeContact(this, "", SendObjects[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value), 2]);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[135]))
                    {
                        Int32 j;
                        Int32 SelectedRow;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value);
                        // Built like the received-message mail, but with the recipient (slot 2)
                        // and the LanguageFile[131] and LanguageFile[7] labels. The pre-escaped
                        // "%0a" breaks and the "%20" pass below work the same way.
                        string eMailSubject = "SMS Center - " + LanguageFile[131] + " " + LanguageFile[7] + ": ";
                        if ((SendObjects[SelectedRow, 2] != Method.ReplaceNumberToName(this, SendObjects[SelectedRow, 2])))
                        {
                            eMailSubject = eMailSubject + Method.ReplaceNumberToName(this, SendObjects[SelectedRow, 2]) + " <" + SendObjects[SelectedRow, 2] + ">";
                        }
                        else
                        {
                            eMailSubject = eMailSubject + SendObjects[SelectedRow, 2];
                        }
                        string eMailBody = "SMS Center - " + LanguageFile[131] + "%0a";
                        eMailBody = eMailBody + LanguageFile[31] + ": ";
                        if ((SendObjects[SelectedRow, 2] != Method.ReplaceNumberToName(this, SendObjects[SelectedRow, 2])))
                        {
                            eMailBody = eMailBody + Method.ReplaceNumberToName(this, SendObjects[SelectedRow, 2]) + " <" + SendObjects[SelectedRow, 2] + ">";
                        }
                        else
                        {
                            eMailBody = eMailBody + SendObjects[SelectedRow, 2];
                        }
                        eMailBody = eMailBody + "%0a" + LanguageFile[50] + ": " + SendObjects[SelectedRow, 4] + "%0a%0a";
                        eMailBody = eMailBody + "---%0a%0a";
                        eMailBody = eMailBody + Uri.EscapeDataString(SendObjects[SelectedRow, 0]);
                        // Spaces in the subject become "%20", restarting the scan after each
                        // replacement, as in the received view.
                        for (var i = 0; i < System.Convert.ToInt32(eMailSubject.Length); i++)
                        {
                            if (eMailSubject.Substring(System.Convert.ToInt32(i), 1) == " ")
                            {
                                eMailSubject = eMailSubject.Substring(0, System.Convert.ToInt32(i)) + "%20" + eMailSubject.Substring(System.Convert.ToInt32(i + 1));
                                i = 0;
                            }
                        }
                        for (j = 0; j < eMailBody.Length; j++)
                        {
                            if (eMailBody.Substring(j, 1) == " ")
                            {
                                eMailBody = eMailBody.Substring(0, j) + "%20" + eMailBody.Substring(j + 1); j = 0;
                            }
                        }
                        Method.NewEMail(this, "", eMailSubject, eMailBody);
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[43]))
                    {
                        Int32 SelectedRow;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value);
                        // Printing a sent message mirrors the received one, with the recipient and
                        // slot 4 in the header and slot 0 as the body.
                        PrintDialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
                        PrintDialog.AllowSomePages = false;
                        if ((PrintDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                        {
                            PrintDocument.DocumentName = "SMS";
                            PrintFileName = "SMS Center - " + LanguageFile[131];
                            PrintText = "\r\n" + LanguageFile[31] + ": ";
                            if ((SendObjects[SelectedRow, 2] != Method.ReplaceNumberToName(this, SendObjects[SelectedRow, 2])))
                            {
                                PrintText = PrintText + Method.ReplaceNumberToName(this, SendObjects[SelectedRow, 2]) + " <" + SendObjects[SelectedRow, 2] + ">\r\n\r\n";
                            }
                            else
                            {
                                PrintText = PrintText + SendObjects[SelectedRow, 2] + "\r\n\r\n";
                            }
                            PrintText = PrintText + LanguageFile[50] + ": " + SendObjects[SelectedRow, 4] + "\r\n\r\n---\r\n\r\n" + Method.ReplaceLineFeedToCarriageReturnLineFeed(SendObjects[SelectedRow, 0]);
                            StartPrintPage = 1;
                            AmountOfPrintPages = PrintDialog.PrinterSettings.MaximumPage;
                            PageNumber = 1;
                            PrintDocument.Print();
                        }
                    }
                    break;
                // Contacts view: column 2 holds the Contacts index, with slot 0 the name and slot
                // 1 the number.
                case 5:
                    if ((e.ClickedItem.Text == LanguageFile[26]))
                    {
                        string TempName;
                        string TempNumber;
                        Int32 SelectedRow;
                        // UseToChange stays true while the editor runs and is reset at the end of
                        // this branch.
                        UseToChange = true;
                        TempName = "";
                        TempNumber = "";
                        SelectedRow = 0;
                        if (DataGridView1.SelectedRows.Count > 0)
                        {
                            SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
                            TempName = Contacts[SelectedRow, 0];
                            TempNumber = Contacts[SelectedRow, 1];
                            // The old entry is cleared before the editor opens, so that a changed
                            // contact is written as a new entry rather than duplicated.
                            Contacts[SelectedRow, 0] = null;
                            Contacts[SelectedRow, 1] = null;
                            Method.ChangeContact(this, TempName, TempNumber);
                        }
                        // When the dialog made no change the old name and number are written back,
                        // so cancelling does not lose the contact.
                        if ((Change == false))
                        {
                            Method.FillInContacts(this, TempName, TempNumber);
                        }
                        Method.LoadDataGridView(CurrentDataGridView, this);
                        Method.BackupContacts(this);
                        UseToChange = false;
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[27]))
                    {
                        // Removes the contact only after Yes is confirmed, then persists Contacts.
                        if ((MessageBox.Show(LanguageFile[27] + "?", "SMS Center", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes))
                        {
                            Application.DoEvents();
                            Int32 SelectedRow;
                            SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value);
                            Contacts[SelectedRow, 0] = null;
                            Contacts[SelectedRow, 1] = null;
                            DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
                            TextBoxMessageText.Text = "";
                            Method.BackupContacts(this);
                            ButtonRight.Enabled = true;
                        }
                    }
                    else if ((e.ClickedItem.Text == LanguageFile[138]))
                    {
                        // Starts a new message to the contact's number in slot 1.
                        Method.NewReply(this, Contacts[Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[2].Value), 1]);
                    }
                    break;
                // Trash view: column 4 holds the TrashObjects index, and slot 5 holds the type
                // written when the item was trashed.
                case 7:
                    if ((e.ClickedItem.Text == LanguageFile[56]))
                    {
                        Int32 SelectedRow;
                        Int32 ObjectType;
                        SelectedRow = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
                        ObjectType = 0;
                        // Type 2 came from the sent list and type 1 from the received list. Any
                        // other value leaves ObjectType at 0, so nothing is restored, yet the
                        // entry is still removed from the trash below.
                        if ((Convert.ToInt32(TrashObjects[SelectedRow, 5]) == 2))
                        {
                            ObjectType = 2;
                        }
                        else
                        {
                            if ((Convert.ToInt32(TrashObjects[SelectedRow, 5]) == 1))
                            {
                                ObjectType = 1;
                            }
                        }
                        if ((ObjectType == 2))
                        {
                            // Arguments are passed back in the order the sent-message branch
                            // stored them, so the fields return to their original SendObjects
                            // slots.
                            Method.FillInSendObjects(this, TrashObjects[SelectedRow, 4], TrashObjects[SelectedRow, 0], TrashObjects[SelectedRow, 1], TrashObjects[SelectedRow, 2], TrashObjects[SelectedRow, 3]);
                        }
                        else
                        {
                            if ((ObjectType == 1))
                            {
                                // Received items were trashed with their fields reordered, so
                                // slots 4, 2, 0 and 1 are passed here to undo that order.
                                Method.FillInReceivedObjects(this, TrashObjects[SelectedRow, 4], TrashObjects[SelectedRow, 2], TrashObjects[SelectedRow, 0], TrashObjects[SelectedRow, 1]);
                            }
                        }
                        // All six trash slots are cleared, type included, so the freed entry
                        // cannot be restored a second time.
                        TrashObjects[SelectedRow, 0] = null;
                        TrashObjects[SelectedRow, 1] = null;
                        TrashObjects[SelectedRow, 2] = null;
                        TrashObjects[SelectedRow, 3] = null;
                        TrashObjects[SelectedRow, 4] = null;
                        TrashObjects[SelectedRow, 5] = null;
                        DataGridView1.Rows.Remove(DataGridView1.CurrentRow);
                        TextBoxMessageText.Text = "";
                        Method.BackupTrashObjects(this);
                    }
                    break;
            }
            // Rebuilds the grid from the arrays for every view. This also covers views with no
            // branch and the empty-selection case.
            Method.LoadDataGridView(CurrentDataGridView, this);
            if ((AutomaticReceive > 0))
            {
                TimerReceive.Start();
            }
        }

        /// <summary>
        /// A plain right click does not select a row by itself, so the row under the pointer is
        /// selected here before the context menu's click handler reads SelectedRows.
        /// </summary>
        private void DataGridView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                System.Windows.Forms.DataGridView.HitTestInfo MyHitTestInfo;
                // HitTest gives RowIndex -1 over headers or empty space.
                MyHitTestInfo = DataGridView1.HitTest(e.X, e.Y);
                // The selection is cleared first, so a right click outside any row leaves nothing
                // selected.
                DataGridView1.ClearSelection();
                if ((DataGridView1.Rows.Count > 0) && (MyHitTestInfo.RowIndex >= 0))
                {
                    DataGridView1.Rows[MyHitTestInfo.RowIndex].Selected = true;
                }
            }
        }
    }
}
