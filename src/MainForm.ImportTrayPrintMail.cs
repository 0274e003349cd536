/*
 * Handles a set of main-window events: importing sent and received message lists from files,
 * hiding the window to the notification area and restoring it, tray status icons, the license
 * dialog timer, printing the message text, confirming close while the outbox holds entries, a
 * new-message sound, and forwarding a selected message to a new e-mail. Most handlers stop
 * TimerReceive first and restart it only when AutomaticReceive is above zero, so automatic
 * receiving pauses while a dialog or an import runs. TrayIcon records which of four icon files the
 * tray shows, and the connection methods swap between matching pairs of them. Printing keeps
 * PrintText, PageNumber, StartPrintPage and AmountOfPrintPages across PrintPage calls and resets
 * them after the last page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Media;
using System.IO;

namespace SMSCenter
{	
	public partial class MainForm : System.Windows.Forms.Form//Windows Form class		
	{		
         #region Program

        #region Menu Items Import Objects

        // Menu Import Send Objects
        private void ToolStripMenuItemImportSendObjects_Click(object sender, EventArgs e)
        {
            // Receiving stays paused for the whole import; both exits below, the wrong-extension
            // return and the normal end, restart it under the same AutomaticReceive test.
            TimerReceive.Stop();
            //Outgoing objects array
            string[,] Sent = new string[10000, 5];

            //File Dialog
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = LanguageFile[97] + " (*.scs)|*.scs";
            openFileDialog1.Title = LanguageFile[105];

            //Open File
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Ckeck File
                string file = openFileDialog1.FileName.Substring((openFileDialog1.FileName.Length - 4), 4).ToUpper();

                // The last four characters of the path are uppercased first, so ".scs" and ".SCS"
                // both pass; any other ending shows a message and leaves the handler.
                if (file != ".SCS")
                {
                    MessageBox.Show(LanguageFile[109],"SMS Center",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (AutomaticReceive > 0)
                    {
                        TimerReceive.Start();
                    }
                    return;
                }

                // Yes replaces the stored sent list with the file; No merges the file's records
                // into the existing ones.
                DialogResult result = MessageBox.Show(LanguageFile[127] + "\r\n\r\n" + LanguageFile[113], "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    //Copy to user 
                    Byte[] byteFile = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
                    // The chosen file is copied byte for byte over SendObjects.txt in the user
                    // data folder and LoadObjects reloads from it, so existing sent entries are
                    // replaced, not merged.
                    System.IO.File.WriteAllBytes(UserDataPath + "\\SendObjects.txt", byteFile);

                    //Refresh SMS Center
                    Method.LoadObjects(this);
                }
                else if (result == DialogResult.No)
                {
                    // Import it and add to objects
                    string[] Objects = new string[(Sent.Length / 5)];

                    // The whole file becomes one string; the length prefixes below are counted in
                    // characters of this string.
                    string Text = System.Text.Encoding.Default.GetString(System.IO.File.ReadAllBytes(openFileDialog1.FileName));

                    int i = 0;
                    int j = 0;
                    uint z;

                    // Each record is a four-character length prefix followed by that many
                    // characters; for a 12-character record at offset 0, z is 12, the record is
                    // Text.Substring(4, 12) and i moves to 16, the start of the next prefix.
                    while (i < Text.Length)
                    {
                        z = Lib.LittleEndianStringToLongWord(Text.Substring(i, 4));
                        Objects[j] = Text.Substring(i + 4, (int)z);
                        i = i + (int)z + 4;
                        j = j + 1;
                    }
                    // Each record is split at its 'ÿ' separators into five fields, in order, into
                    // columns 0 to 4.
                    for (int x = 0; x < (Sent.Length / 5); x++)
                    {
                        i = 0;
                        int w;

                        w = Objects[x].IndexOf('ÿ');
                        Sent[x, 0] = Objects[x].Substring(0, w);
                        i = w + 1;

                        // After each separator the search runs on the remainder, so w is counted
                        // from i; for "AÿBBÿCÿDDÿEÿ" the first field is "A" and i becomes 2, then
                        // w is 2, the field is "BB" and i becomes 5.
                        w = Objects[x].Substring(i).IndexOf('ÿ');
                        Sent[x, 1] = Objects[x].Substring(i, w);
                        i = i + w + 1;

                        w = Objects[x].Substring(i).IndexOf('ÿ');
                        Sent[x, 2] = Objects[x].Substring(i, w);
                        i = i + w + 1;

                        w = Objects[x].Substring(i).IndexOf('ÿ');
                        Sent[x, 3] = Objects[x].Substring(i, w);
                        i = i + w + 1;

                        w = Objects[x].Substring(i).IndexOf('ÿ');
                        Sent[x, 4] = Objects[x].Substring(i, w);
                        }
                    
                    // DoEvents lets the window repaint and take input while the rows are stored
                    // one by one.
                    for (int row = 0; row < (Sent.Length / 5); row++)
                    {
                        Application.DoEvents();

                        // Null fields become "" so the test below and the stored values never see
                        // null.
                        if (Sent[row, 2] == null) { Sent[row, 2] = ""; }
                        if (Sent[row, 4] == null) { Sent[row, 4] = ""; }

                        // A row is kept when column 2 or column 4 has text; it is passed with
                        // column 4 first, then columns 0 to 3.
                        if((Sent[row, 2] != "")|(Sent[row, 4] != ""))
                        {
                            //Save numbers with Name
                            Method.FillInSendObjects(this, Sent[row, 4], Sent[row, 0], Sent[row, 1], Sent[row, 2], Sent[row, 3]);
                        }
                    }
                }
                // Both the replace and the merge path end by reloading whichever grid is shown.
                Method.LoadDataGridView(CurrentDataGridView, this);
            }
            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        // Menu Import Received Objects
        private void ToolStripMenuItemImportReceivedObjects_Click(object sender, EventArgs e)
        {
            // Same flow as the sent import, but for .scr files, ReceivedObjects.txt and four
            // fields per record.
            TimerReceive.Stop();
            //Incoming objects array
            string[,] Received = new string[10000, 4];

            //File Dialog
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = LanguageFile[98] + " (*.scr)|*.scr";
            openFileDialog1.Title = LanguageFile[106];

            //Open File
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Ckeck File
                string file = openFileDialog1.FileName.Substring((openFileDialog1.FileName.Length - 4), 4).ToUpper();

                // Same case-insensitive check on the last four characters, here for ".SCR".
                if (file != ".SCR")
                {
                    MessageBox.Show(LanguageFile[109],"SMS Center",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (AutomaticReceive > 0)
                    {
                        TimerReceive.Start();
                    }
                    return;
                }

                DialogResult result = MessageBox.Show(LanguageFile[128] + "\r\n\r\n" + LanguageFile[113], "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    //Copy to user 
                    Byte[] byteFile = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
                    // Yes overwrites ReceivedObjects.txt with the chosen file, so existing
                    // received entries are replaced.
                    System.IO.File.WriteAllBytes(UserDataPath + "\\ReceivedObjects.txt", byteFile);

                    //Refresh SMS Center
                    Method.LoadObjects(this);
                }
                else if (result == DialogResult.No)
                {
                    // Import it and add to objects
                    string[] Objects = new string[(Received.Length / 4)];

                    // Same length-prefixed layout as the sent file: four characters of length,
                    // then the record.
                    string Text = System.Text.Encoding.Default.GetString(System.IO.File.ReadAllBytes(openFileDialog1.FileName));

                    int i = 0;
                    int j = 0;
                    uint z;

                    while (i < Text.Length)
                    {
                        z = Lib.LittleEndianStringToLongWord(Text.Substring(i, 4));
                        Objects[j] = Text.Substring(i + 4, (int)z);
                        i = i + (int)z + 4;
                        j = j + 1;
                    }
                    // Four 'ÿ'-separated fields per record go into columns 0 to 3.
                    for (int x = 0; x < (Received.Length / 4); x++)
                    {
                        i = 0;
                        int w;

                        w = Objects[x].IndexOf('ÿ');
                        Received[x, 0] = Objects[x].Substring(0, w);
                        i = w + 1;

                        w = Objects[x].Substring(i).IndexOf('ÿ');
                        Received[x, 1] = Objects[x].Substring(i, w);
                        i = i + w + 1;

                        w = Objects[x].Substring(i).IndexOf('ÿ');
                        Received[x, 2] = Objects[x].Substring(i, w);
                        i = i + w + 1;

                        w = Objects[x].Substring(i).IndexOf('ÿ');
                        Received[x, 3] = Objects[x].Substring(i, w);
                    }

                    for (int row = 0; row < (Received.Length / 4); row++)
                    {
                        Application.DoEvents();

                        if (Received[row, 1] == null) { Received[row, 1] = ""; }
                        if (Received[row, 3] == null) { Received[row, 3] = ""; }

                        // A row is kept when column 1 or column 3 has text, and is passed in plain
                        // column order 0 to 3.
                        if((Received[row, 1] != "")|(Received[row, 3] != ""))
                        {
                            //Save numbers with Name
                            Method.FillInReceivedObjects(this, Received[row, 0], Received[row, 1], Received[row, 2], Received[row, 3]);
                        }
                    }
                }
                Method.LoadDataGridView(CurrentDataGridView, this);
            }
            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }
        #endregion Menu Items Import Objects


        #region MainForm

        #region Form Resize
        // Minimize to System Tray or ... 
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Only minimizing with MinimizeToSystemTray set moves the window to the tray: SMSL.ICO
            // is loaded, TrayIcon becomes 1, the taskbar button goes and the form hides before the
            // tray icon appears. Otherwise only the trace entry is written.
            if (WindowState == FormWindowState.Minimized)
            {
                Method.AddToTrace(this, "Window State: minimized");

                if (MinimizeToSystemTray == true)
                {
                    NotifyIconTray.Icon = new System.Drawing.Icon(ProgramPath + "\\SMSL.ICO");
                    TrayIcon = 1;
                    NotifyIconTray.Text = "SMS Center";
                    this.ShowInTaskbar = false;
                    this.Hide();
                    NotifyIconTray.Visible = true;
                }
                else
                {
                    return;
                }
            }
            else if (WindowState == FormWindowState.Normal)
            {
                Method.AddToTrace(this, "Window State: normal");
                return;
            }
        }

        // Show SMS Center to double click
        private void NotifyIconTray_DoubleClick(object sender, EventArgs e)
        {
            // Restoring reverses the minimize: show the form and its taskbar button, return to
            // normal size, bring it to the front, then hide the tray icon.
            this.Show();
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            NotifyIconTray.Visible = false;
        }

        // Show SMS Center to balloon click
        private void NotifyIconTray_BalloonTipClicked(object sender, EventArgs e)
        {
            // The same restore steps as the double-click, reached by clicking a balloon shown by
            // the tray methods below.
            this.Show();
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            NotifyIconTray.Visible = false;
        }

        //Context
        private void TrayToolStripMenuItemShowSmsCenter_Click(object sender, EventArgs e)
        {
            // The tray menu's show item restores the window the same way.
            this.Show();
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            NotifyIconTray.Visible = false;
        }

        private void TrayToolStripMenuItemExitSmsCenter_Click(object sender, EventArgs e)
        {
            TimerReceive.Stop();
            // As menu Exit: FormClosing asks about the outbox, FormClosed saves and hides the icon.
            Close();
        }

        private void TrayToolStripMenuItemShowSmsCenterNewSms_Click(object sender, EventArgs e)
        {
            // The new-message dialog opens with receiving paused.
            TimerReceive.Stop();
            Method.NewSms(this);
            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        public void ShowNewMessageInSystemTray()
        {
            // TrayIcon 0 marks the NOTEL icon; this method does not set Visible, so the icon is
            // seen only while the tray icon is already shown after a minimize.
            NotifyIconTray.Icon = new System.Drawing.Icon(ProgramPath + "\\NOTEL.ICO");
            TrayIcon = 0;
            NotifyIconTray.Text = "SMS Center\r\n" + LanguageFile[111];
            NotifyIconTray.BalloonTipIcon = ToolTipIcon.Info;
            NotifyIconTray.ShowBalloonTip(30, "SMS Center", LanguageFile[111], ToolTipIcon.Info);
            return;
        }

        public void ShowNoConnectionInSystemTray()
        {
            // Acts only while minimized: the balloon is shown, then state 0 (NOTEL) becomes 2
            // (NOTEL_E) and state 1 (SMSL) becomes 3 (SMSL_E); states 2 and 3 are left as they
            // are, so repeated calls change no icon.
            if (WindowState == FormWindowState.Minimized)
            {
                NotifyIconTray.BalloonTipIcon = ToolTipIcon.Info;
                NotifyIconTray.ShowBalloonTip(10, "SMS Center", LanguageFile[38], ToolTipIcon.Info);
                if (TrayIcon == 0)
                {
                    NotifyIconTray.Icon = new System.Drawing.Icon(ProgramPath + "\\NOTEL_E.ICO");
                     TrayIcon = 2;
                     return;
                }
                else if (TrayIcon == 1)
                {
                    NotifyIconTray.Icon = new System.Drawing.Icon(ProgramPath + "\\SMSL_E.ICO");
                    TrayIcon = 3;
                    return;
                }
            }
        }

        public void ShowConnectionInSystemTray()
        {
            // Reverse of ShowNoConnectionInSystemTray, also only while minimized: state 2 goes
            // back to 0 and 3 back to 1, keeping the NOTEL or SMSL family set earlier; states 0
            // and 1 keep their icon but still get the balloon.
            if (WindowState == FormWindowState.Minimized)
            {
                NotifyIconTray.BalloonTipIcon = ToolTipIcon.Info;
                NotifyIconTray.ShowBalloonTip(10, "SMS Center", "Life is good :-)", ToolTipIcon.Info);
                if (TrayIcon == 2)
                {
                    NotifyIconTray.Icon = new System.Drawing.Icon(ProgramPath + "\\NOTEL.ICO");
                    TrayIcon = 0;
                    return;
                }
                else if (TrayIcon == 3)
                {
                    NotifyIconTray.Icon = new System.Drawing.Icon(ProgramPath + "\\SMSL.ICO");
                    TrayIcon = 1;
                    return;
                }
            }
        }
        #endregion Form Resize
        private void TimerLicense_Tick(object sender, EventArgs e)
        {
            // The timer fires once: it is stopped here, and the window position is stored in
            // X_Position and Y_Position before the modal License dialog opens.
            TimerReceive.Stop();
            X_Position = Location.X;
            Y_Position = Location.Y;
            TimerLicense.Stop();

            // Pending window messages are handled before the modal dialog blocks this handler.
            Application.DoEvents();

            License License = new License(this);

            License.ShowDialog();

            if (AutomaticReceive > 0)
            {
                TimerReceive.Start();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The tray icon is hidden and released before ShutProgram, so the tray does not keep
            // showing it after exit.
            NotifyIconTray.Visible = false;
            NotifyIconTray.Icon = null;
            Method.ShutProgram(this);
        }

        #region Printer
        // Print Message
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // PrintDocument calls this once per page; the print state fields carry the remaining
            // text and page count from one call to the next.
            Method.AddToTrace(this, "Print Message");
            StringFormat Sf = new StringFormat();
            RectangleF MarginBounds;
            RectangleF DrawRectangle;
            Font Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold);
            MarginBounds = e.MarginBounds;
            // Two line heights are taken off the top and the bottom for the headline and page
            // number; with a 900-unit margin height and a 20-unit line, the text area is 820 high.
            DrawRectangle = RectangleF.Inflate(MarginBounds, 0, -2 * Font.GetHeight(e.Graphics));
            // The text area is cut to whole lines so no line is half printed; with 824 units and
            // 19-unit lines, 43 lines fit and the height becomes 817.
            int LinesPerPage = (int)Math.Floor(DrawRectangle.Height / Font.GetHeight(e.Graphics));
            DrawRectangle.Height = LinesPerPage * Font.GetHeight(e.Graphics);
            int LinesFitted;
            int CharactersFitted;

            Sf.Trimming = StringTrimming.Word;

            //Drawing everything till StartPrintPage is reached
            while (PageNumber < StartPrintPage && PrintText.Length > 0)
            {
                // Pages before StartPrintPage are measured but not drawn: as many characters as
                // one page holds are dropped per skipped page; with StartPrintPage 3 and
                // PageNumber 1, two pages' worth is skipped.
                e.Graphics.MeasureString(PrintText, Font, DrawRectangle.Size, Sf, out CharactersFitted, out LinesFitted);
                PrintText = PrintText.Substring(CharactersFitted);
                PageNumber++;
            }

            //Draw nothing on selected unused pages if there is nothing any further
            if (PrintText.Length == 0)
            {
                // If skipping used up all the text, the job is cancelled and nothing is printed.
                e.Cancel = true;
                return;
            }

            //Drawing the text
            e.Graphics.DrawString(PrintText, Font, Brushes.Black, DrawRectangle, Sf);
            //Remove drawn chars
            e.Graphics.MeasureString(PrintText, Font, DrawRectangle.Size, Sf, out CharactersFitted, out LinesFitted);
            // The same measurement as the drawing gives how many characters this page printed, and
            // they are removed.
            PrintText = PrintText.Substring(CharactersFitted);

            //Drawing Headline
            Sf = new StringFormat();
            // A fresh StringFormat without word trimming, centered, draws the headline at the top
            // of MarginBounds; Far then puts the page number at its bottom, both inside the bands
            // left free above.
            Sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(PrintFileName, Font, Brushes.Black, MarginBounds, Sf);
            Sf.LineAlignment = StringAlignment.Far;
            e.Graphics.DrawString("Page " + PageNumber, Font, Brushes.Black, MarginBounds, Sf);
            PageNumber++;

            //True if further paging is needed
            e.HasMorePages = (PrintText.Length > 0 && PageNumber < (StartPrintPage + AmountOfPrintPages));

            // Printing stops when the text runs out or the page range ends; with StartPrintPage 3
            // and AmountOfPrintPages 2, pages 3 and 4 print, PageNumber reaches 5, and 5 < 5 is
            // false. On the last page the state is reset from the message text box and the
            // printer's maximum page for the next job.
            if (e.HasMorePages == false)
            {
                PrintText = TextBoxMessageText.Text;
                StartPrintPage = 1;
                AmountOfPrintPages = PrintDialog.PrinterSettings.MaximumPage;
                PageNumber = 1;
            }
        }
        #endregion Printer

        #endregion MainForm

        // Save Objects if form closing
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is confirmed only when the outbox holds entries; otherwise it goes on
            // without a prompt.
            TimerReceive.Stop();
            DialogResult result = DialogResult.Yes;
            bool NewOutboxObjects = false;
            // Outbox.Length / 4 gives its row count; the first row with column 0 set ends the
            // search.
            for (int row = 0; row < (Outbox.Length / 4); row++)
            {
                if (Outbox[row, 0] != null)
                {
                    NewOutboxObjects = true;
                    break;
                }
            }
            if (NewOutboxObjects == true)
            {
                result = MessageBox.Show(LanguageFile[66] + "\r\n\r\n" + LanguageFile[67], "SMS Center", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // No cancels the close and resumes receiving; Yes lets closing continue with the
                // timer stopped, and FormClosed then runs.
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                    if (AutomaticReceive > 0)
                    {
                        TimerReceive.Start();
                    }
                    return;
                }
            }
        }

        #region Sound
        public void PlayNewMessageTone()
        {
            Method.AddToTrace(this, "Play Message Tone");
            // The tone plays only when PlayTone is set; sndPlaySound gets the WAV path and flags
            // 0, and any exception is ignored so a missing sound does not stop the caller.
            if (PlayTone == true)
            {
                try
                {
                    int t = 0;
                    sndPlaySound(ProgramPath + "\\NewMessage.wav", t);
                    return;
                }
                catch 
                {
                }
            }
        }
        #endregion Sound

        // Forward SMS to E-Mail
        private void ToolStripMenuItemSms2Mail_Click(object sender, EventArgs e)
        {
            //Get selected SMS
            if (DataGridView1.SelectedRows.Count > 0)
            {
                // Only the first selected row is used; grid 2 is the inbox and grid 4 the outbox,
                // and any other grid does nothing.
                string Subject = "";
                string Message = "";

                //From inbox
                if (CurrentDataGridView == 2)
                {
                    // Cell 4 holds the row index into ReceivedObjects, where column 1 is the
                    // number, column 0 goes after label 40 and column 2 is the message text.
                    int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[4].Value);
                    Subject = "SMS Center - " + LanguageFile[132] + " " + LanguageFile[136] + ": ";
                    // Number has a name?
                    if (ReceivedObjects[i, 1] != Method.ReplaceNumberToName(this, ReceivedObjects[i, 1]))
                    {
                        Subject = Subject + Method.ReplaceNumberToName(this, ReceivedObjects[i, 1]) + " <" + ReceivedObjects[i, 1] + ">";
                    }
                    else
                    {
                        Subject = Subject + ReceivedObjects[i, 1];
                    }
                    // "%0a" is a URL-escaped line feed; only the message text itself goes through
                    // Uri.EscapeDataString, while the header parts get just their spaces replaced
                    // below.
                    Message = "SMS Center - " + LanguageFile[132] + "%0a";
                    Message = Message + LanguageFile[64] + ": ";
                    // Number has a name?
                    if (ReceivedObjects[i, 1] != Method.ReplaceNumberToName(this, ReceivedObjects[i, 1]))
                    {
                        Message = Message + Method.ReplaceNumberToName(this, ReceivedObjects[i, 1]) + " <" + ReceivedObjects[i, 1] + ">";
                    }
                    else
                    {
                        Message = Message + ReceivedObjects[i, 1];
                    }
                    Message = Message + "%0a" + LanguageFile[40] + ": " + ReceivedObjects[i, 0] + "%0a%0a";
                    Message = Message + "---%0a%0a";
                    Message = Message + Uri.EscapeDataString(ReceivedObjects[i, 2]);

                    // replace blanks with url .eml blank sign
                    for (int n=0; n < Subject.Length; n++)
                    {
                        // Each space becomes "%20" and the scan restarts near the front; "a b c"
                        // becomes "a%20b c", then "a%20b%20c".
                        if(Subject.Substring(n, 1) == " ")
                        {
                            Subject = (Subject.Substring(0, n) + "%20" + Subject.Substring(n + 1));
                            n = 0;
                        }
                    }
                    for (int n = 0; n < Message.Length; n++)
                    {
                        if (Message.Substring(n, 1) == " ")
                        {
                            Message = (Message.Substring(0, n) + "%20" + Message.Substring(n + 1));
                            n = 0;
                        }
                    }

                    // The e-mail opens with an empty first argument, and the escaped subject and
                    // body.
                    Method.NewEMail(this,"", Subject, Message);
                }
                
                //From outbox
                if (CurrentDataGridView == 4)
                {
                    // Cell 5 holds the row index into SendObjects, where column 2 is the number,
                    // column 4 goes after label 50 and column 0 is the message text.
                    int i = Convert.ToInt32(DataGridView1.SelectedRows[0].Cells[5].Value);
                    Subject = "SMS Center - " + LanguageFile[131] + " " + LanguageFile[7] + ": ";
                    // Number has a name?
                    if (SendObjects[i, 2] != Method.ReplaceNumberToName(this, SendObjects[i, 2]))
                    {
                        Subject = Subject + Method.ReplaceNumberToName(this, SendObjects[i, 2]) + " <" + SendObjects[i, 2] + ">";
                    }
                    else
                    {
                        Subject = Subject + SendObjects[i, 2];
                    }
                    Message = "SMS Center - " + LanguageFile[131] + "%0a";
                    Message = Message + LanguageFile[31] + ": ";
                    // Number has a name?
                    if (SendObjects[i, 2] != Method.ReplaceNumberToName(this, SendObjects[i, 2]))
                    {
                        Message = Message + Method.ReplaceNumberToName(this, SendObjects[i, 2]) + " <" + SendObjects[i, 2] + ">";
                    }
                    else
                    {
                        Message = Message + SendObjects[i, 2];
                    }
                    Message = Message + "%0a" + LanguageFile[50] + ": " + SendObjects[i, 4] + "%0a%0a";
                    Message = Message + "---%0a%0a";
                    Message = Message + Uri.EscapeDataString(SendObjects[i, 0]);

                    // replace blanks with url .eml blank sign
                    for (int n = 0; n < Subject.Length; n++)
                    {
                        if (Subject.Substring(n, 1) == " ")
                        {
                            Subject = (Subject.Substring(0, n) + "%20" + Subject.Substring(n + 1));
                            n = 0;
                        }
                    }
                    for (int n = 0; n < Message.Length; n++)
                    {
                        if (Message.Substring(n, 1) == " ")
                        {
                            Message = (Message.Substring(0, n) + "%20" + Message.Substring(n + 1));
                            n = 0;
                        }
                    }

                    // Same empty first argument and escaped subject and body as the inbox case.
                    Method.NewEMail(this, "", Subject, Message);
                }
            }
        }
        #endregion Program
    }
}
