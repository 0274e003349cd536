/*
 * A modal Windows Forms dialog that composes one SMS and sends it, queues it in the outbox, or
 * saves it as a draft. It shares all its state through the MainForm passed to the constructor. The
 * caller sets Recipient and SmsText to prefill the fields, and the dialog clears them once they
 * are read. MaxSms sets the length limit, UseAsDraft picks the draft mode, and Change reports
 * whether a draft was saved. In send mode the form either queues each recipient through Methodes
 * (ManuallySend) or opens a connection with Communication, sends to each number, and queues any
 * number whose send fails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SMSCenter
{
    /// <summary>
    /// The button caption set in LabelTextfields selects the branch that ButtonSendSms_Click runs:
    /// LanguageFile[34] sends and LanguageFile[9] saves a draft.
    /// </summary>
    public class NewSms : Form
    {
        private System.ComponentModel.IContainer components;

        private TextBox TextBoxRecipient;
        private ComboBox ComboBoxVia;
        private TextBox TextBoxSmsText;
        private Button ButtonSendSms;
        private Label LabelReceipient;
        private Label LabelViaChannel;
        private Label LabelSmsText;
        private Label LabelLength;
        private Button ButtonCancel;
        private Button ButtonAddContact;
        private Label LabelSend;

        /// <summary>
        /// Every setting, language string and prefill value is read from this object, and results
        /// are written back to it.
        /// </summary>
        private MainForm Main;
        /// <summary>
        /// Used only in the live-send branch, for OpenSock, SendSms and CloseSock.
        /// </summary>
        private Communication ComMethod = new Communication();
        private Methodes Method = new Methodes();

        /// <summary>
        /// Stays 160 when MaxSms is outside 1 to 4, because LoadWindowValue sets it only for those
        /// four cases.
        /// </summary>
        private int AllowedTextLength = 160;

        public NewSms(MainForm X)
        {
            InitializeComponent();
            Main = X;
            // Change tells the caller that this dialog saved; closing it any other way is Cancel.
            Main.Change = false;
            // Reads Main.Recipient and Main.SmsText, so the caller must set them before it
            // constructs the dialog.
            LabelTextfields(Main);
        }

        public void LabelTextfields(MainForm Main)
        {
            // These captions do more than label the dialog. ButtonSendSms_Click compares the
            // button text against LanguageFile[34] and LanguageFile[9] to choose between sending
            // and saving a draft.
            if (Main.UseAsDraft)
            {
                ButtonSendSms.Text = Main.LanguageFile[9];
                Text = Main.LanguageFile[68];
            }
            else
            {
                ButtonSendSms.Text = Main.LanguageFile[34];
            }
            LabelSend.Visible = false;
            LabelSend.Text = Main.LanguageFile[134];
            // Places the sending notice beside the buttons; it stays hidden until
            // ButtonSendSms_Click hides those buttons.
            LabelSend.Location = new Point(118, 226);
            LabelReceipient.Text = Main.LanguageFile[31];
            LabelViaChannel.Text = Main.LanguageFile[32];
            LabelSmsText.Text = Main.LanguageFile[33];
            ButtonCancel.Text = Main.LanguageFile[35];
            LoadWindowValue();
        }

        private void LoadWindowValue()
        {
            // Each case sets the limit to 160 times MaxSms. For example, MaxSms 3 gives 480 and
            // the label "480/480". Any other value keeps the designer's "160/160".
            switch (Main.MaxSms)
            {
                case 1:
                    LabelLength.Text = Convert.ToString(160) + "/" + Convert.ToString(160);
                    AllowedTextLength = 160;
                    break;

                case 2:
                    LabelLength.Text = Convert.ToString(320) + "/" + Convert.ToString(320);
                    AllowedTextLength = 320;
                    break;

                case 3:
                    LabelLength.Text = Convert.ToString(480) + "/" + Convert.ToString(480);
                    AllowedTextLength = 480;
                    break;

                case 4:
                    LabelLength.Text = Convert.ToString(640) + "/" + Convert.ToString(640);
                    AllowedTextLength = 640;
                    break;
            }
            // Item 0 is the placeholder entry that lets the channel be chosen automatically. A
            // channel is listed only when AsChannelEnabled and ChannelSend are both true at the
            // same index.
            ComboBoxVia.Items.Add("< " + Main.LanguageFile[49] + " >");
            for (int i = 0; i < Main.AsChannelEnabled.Length; i++)
            {
                if (Main.AsChannelEnabled[i] && Main.ChannelSend[i])
                {
                    ComboBoxVia.Items.Add(Main.ASChannelName[i]);
                }
            }
            // The box is a DropDownList, so setting Text selects the matching item, which is the
            // placeholder added above.
            ComboBoxVia.Text = "< " + Main.LanguageFile[49] + " >";
            // Assigning these boxes raises their TextChanged handlers, which enable the Send
            // button and trim text that is over the limit.
            if (Main.Recipient != "")
            {
                TextBoxRecipient.Text = Main.Recipient;
            }
            if (Main.SmsText != "")
            {
                TextBoxSmsText.Text = Main.SmsText;
            }
            // The prefill is taken once, so closing with X leaves nothing for the next dialog.
            Main.SmsText = "";
            Main.Recipient = "";
            // In draft mode the button works even while both fields are empty.
            if (Main.UseAsDraft)
            {
                ButtonSendSms.Enabled = true;
            }
        }

        private void ButtonCancel_Click(System.Object sender, System.EventArgs e)
        {
            // Clearing the shared prefill values keeps the next dialog from reopening with this
            // text. Closing a modal dialog keeps the instance alive.
            Main.SmsText = "";
            Main.Recipient = "";
            Main.Change = false;
            Close();
        }

        private void ButtonSendSms_Click(System.Object sender, System.EventArgs e)
        {
            // This check comes first, so without Dongle a draft cannot be saved either.
            if (!Main.Dongle)
            {
                MessageBox.Show(Main.LanguageFile[117] + "\r\n\r\n" + Main.LanguageFile[118] + "\r\n" + Main.LanguageFile[119] + "\r\n\r\n" + Main.LanguageFile[122], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Repeats the limit from LoadWindowValue. When MaxSms is outside 1 to 4, no length
            // check is made here.
            switch (Main.MaxSms)
            {
                case 1:
                    if (CheckTextLength(TextBoxSmsText.Text) > 160)
                    {
                        MessageBox.Show(Main.LanguageFile[133], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    break;

                case 2:
                    if (CheckTextLength(TextBoxSmsText.Text) > 320)
                    {
                        MessageBox.Show(Main.LanguageFile[133], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    break;

                case 3:
                    if (CheckTextLength(TextBoxSmsText.Text) > 480)
                    {
                        MessageBox.Show(Main.LanguageFile[133], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    break;

                case 4:
                    if (CheckTextLength(TextBoxSmsText.Text) > 640)
                    {
                        MessageBox.Show(Main.LanguageFile[133], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    break;
            }
            // Only the bytes for '0' to '9' (48 to 57), ';' (59) and '+' (43) pass, so a space or
            // a dash rejects the whole entry. An empty field passes this check.
            byte[] recipient = System.Text.Encoding.Default.GetBytes(TextBoxRecipient.Text);
            for (int i = 0; i <= recipient.Length - 1; i++)
            {
                if ((recipient[i] > 57 || recipient[i] < 48) && recipient[i] != 59 && recipient[i] != 43)
                {
                    MessageBox.Show(Main.LanguageFile[139], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Each slot first holds one number and later holds "true" once that number is handled.
            // A real number can never read "true", because of the character check above.
            string[] Numbers = new string[500];
            string ErrorMessage = "";
            int x = 0;
            int a = 0;
            int z = 0;
            int Count = 0;

            // Hides the buttons so a second click is impossible. DoEvents lets the notice paint
            // before the blocking sends start.
            if (ButtonSendSms.Text == Main.LanguageFile[34])
            {
                ButtonSendSms.Visible = false;
                ButtonCancel.Visible = false;
                LabelSend.Visible = true;
                Application.DoEvents();

                // No connection is made in this branch. The channel name is converted inside the
                // loop, so it is converted once for each recipient.
                if (Main.ManuallySend)
                {
                    // x is measured from z, so Substring(z, x) takes the next part. For
                    // "111;222;", the loop fills "111" and "222", then leaves an empty tail, which
                    // is nulled, so Count is 2. A tail is kept only if it is longer than 3
                    // characters, so "111;22" yields only "111". A leading ';' gives an x of 0,
                    // and the whole text is then treated as one number.
                    if ((x = TextBoxRecipient.Text.IndexOf(";")) > 0)
                    {
                        while (x > 0)
                        {
                            Numbers[a] = TextBoxRecipient.Text.Substring(z, x);
                            z = z + x + 1;
                            x = TextBoxRecipient.Text.Substring(z).IndexOf(";");
                            a++;
                            Count++;
                        }
                        Numbers[a] = TextBoxRecipient.Text.Substring(z);
                        if (Numbers[a].Length > 3)
                        {
                            Count++;
                        }
                        else
                        {
                            Numbers[a] = null;
                        }
                    }
                    else
                    {
                        // With no ';' after the first character, the whole text is one number, and
                        // it has no minimum length.
                        Count = 1;
                        Numbers[0] = TextBoxRecipient.Text;
                    }

                    for (int i = 0; i < Count; i++)
                    {
                        string TextMessage = TextBoxSmsText.Text;
                        Method.DeleteCarriageReturn(ref TextMessage);
                        Method.FillInOutbox(Main, TextMessage, Method.ConvertChannelNameToChannelNumber(ComboBoxVia.Text, Main), Method.ConvertToInternationalNumber(Numbers[i], Main), "");
                    }
                    MessageBox.Show(Main.LanguageFile[59], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Main.SmsText = "";
                    Main.Recipient = "";
                    Close();
                    return;
                }

                // When AsSmsServerMode is neither 1 nor 2, no socket is opened here, and the loop
                // below still calls SendSms.
                bool ConnectionSuccessful = true;
                // "< automatic >" moves the round robin on at each call, so the channel is taken once.
                string ChannelNumber = Method.ConvertChannelNameToChannelNumber(ComboBoxVia.Text, Main);

                // Mode 1 always uses the first port. Mode 2 uses the port of the chosen channel,
                // whose number counts from 1.
                if (Main.AsSmsServerMode == 1)
                {
                    if (!(ConnectionSuccessful = ComMethod.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[0], Main, ref ErrorMessage)))
                    {
                        MessageBox.Show(ErrorMessage + "\r\n\r\n" + Main.LanguageFile[92], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (Main.AsSmsServerMode == 2)
                {
                    int Channel = Convert.ToInt32(ChannelNumber);
                    if (!(ConnectionSuccessful = ComMethod.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[Channel - 1], Main, ref ErrorMessage)))
                    {
                        MessageBox.Show(ErrorMessage + "\r\n\r\n" + Main.LanguageFile[92], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                if ((x = TextBoxRecipient.Text.IndexOf(";")) > 0)
                {
                    while (x > 0)
                    {
                        Numbers[a] = TextBoxRecipient.Text.Substring(z, x);
                        z = z + x + 1;
                        x = TextBoxRecipient.Text.Substring(z).IndexOf(";");
                        a++;
                        Count++;
                    }
                    Numbers[a] = TextBoxRecipient.Text.Substring(z);
                    if (Numbers[a].Length > 3)
                    {
                        Count++;
                    }
                    else
                    {
                        Numbers[a] = null;
                    }
                }
                else
                {
                    Count = 1;
                    Numbers[0] = TextBoxRecipient.Text;
                }
                string TextMessage2 = TextBoxSmsText.Text;
                Method.DeleteCarriageReturn(ref TextMessage2);
                for (int i1 = 0; i1 < Count; i1++)
                {
                    // When the connection failed, every number goes straight to the outbox. It is
                    // marked "true" so the loop below does not report it a second time.
                    if (!ConnectionSuccessful)
                    {
                        Method.FillInOutbox(Main, TextMessage2, ChannelNumber, Method.ConvertToInternationalNumber(Numbers[i1], Main), "");
                        Numbers[i1] = "true";
                        continue;
                    }
                    if (ComMethod.SendSms(Main, TextMessage2, ChannelNumber, Method.ConvertToInternationalNumber(Numbers[i1], Main), ""))
                    {
                        Numbers[i1] = "true";
                    }
                }
                // Any number still unmarked failed in SendSms. It is reported by number and then
                // put in the outbox with the same channel.
                for (int i = 0; i < Count; i++)
                {
                    if (Numbers[i] != "true")
                    {
                        MessageBox.Show(Main.LanguageFile[46] + " " + Main.LanguageFile[7] + ": " + Numbers[i] + "\r\n" + Main.LanguageFile[8] + "!\r\n\r\n" + Main.LanguageFile[92], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Method.FillInOutbox(Main, TextMessage2, ChannelNumber, Method.ConvertToInternationalNumber(Numbers[i], Main), "");
                    }
                }
                Main.SmsText = "";
                Main.Recipient = "";
                // Runs on every path through the send branch, including when OpenSock failed or
                // was never called.
                ComMethod.CloseSock(Main);
                Close();
                return;
            }
            // The draft keeps the recipient text exactly as typed, without splitting it or
            // converting it to international form.
            if (ButtonSendSms.Text == Main.LanguageFile[9])
            {
                string TextMessage = TextBoxSmsText.Text;
                Method.DeleteCarriageReturn(ref TextMessage);
                Method.FillInDrafts(Main, TextBoxRecipient.Text, TextMessage);
                Main.SmsText = "";
                Main.Recipient = "";
                // Change is set to true only on this path. It tells the caller that a draft was
                // saved.
                Main.Change = true;
                Close();
            }
        }

        private void TextBoxSmsText_TextChanged(System.Object sender, System.EventArgs e)
        {
            // The label shows the remaining count over the limit. For example, 150 counted bytes
            // out of 160 displays "10/160".
            LabelLength.Text = Convert.ToString(AllowedTextLength - CheckTextLength(TextBoxSmsText.Text)) + "/" + Convert.ToString(AllowedTextLength);
            ButtonSendSms.Enabled = Main.UseAsDraft || (TextBoxSmsText.Text != "" && TextBoxRecipient.Text != "");
            // Trims from the end in steps of 1000, 100, 10 and 1 until the text is within the
            // limit. With a limit of 160, pasting 1300 single-byte characters leaves 189 after the
            // first pass, and the next passes bring it down by tens and ones to 160. Each
            // assignment to Text raises this handler again.
            if (CheckTextLength(TextBoxSmsText.Text) > AllowedTextLength)
            {
                while (CheckTextLength(TextBoxSmsText.Text) > AllowedTextLength)
                {
                    if (CheckTextLength(TextBoxSmsText.Text) > 1000 + AllowedTextLength)
                    {
                        TextBoxSmsText.Text = TextBoxSmsText.Text.Substring(0, TextBoxSmsText.Text.Length - 1000);
                    }
                    if (CheckTextLength(TextBoxSmsText.Text) > 100 + AllowedTextLength)
                    {
                        TextBoxSmsText.Text = TextBoxSmsText.Text.Substring(0, TextBoxSmsText.Text.Length - 100);
                    }
                    if (CheckTextLength(TextBoxSmsText.Text) > 10 + AllowedTextLength)
                    {
                        TextBoxSmsText.Text = TextBoxSmsText.Text.Substring(0, TextBoxSmsText.Text.Length - 10);
                    }
                    if (CheckTextLength(TextBoxSmsText.Text) > AllowedTextLength)
                    {
                        TextBoxSmsText.Text = TextBoxSmsText.Text.Substring(0, TextBoxSmsText.Text.Length - 1);
                    }
                }
                // Moves the caret and the view to the end of the trimmed text.
                TextBoxSmsText.SelectionStart = TextBoxSmsText.Text.Length;
                TextBoxSmsText.ScrollToCaret();
            }
        }

        /// <summary>
        /// Counts the bytes of TextBoxSmsText's current text in the system default encoding, less
        /// one for each carriage return (byte 13), so CR LF counts as one. For example, "ab\r\nc"
        /// is 5 bytes, which counts as 4.
        /// </summary>
        private int CheckTextLength(string Text)
        {
            byte[] TextMessage = System.Text.Encoding.Default.GetBytes(TextBoxSmsText.Text);
            int CheckLength = TextMessage.Length;
            for (int i = 0; i <= TextMessage.Length - 1; i++)
            {
                if (TextMessage[i] == 13)
                {
                    CheckLength = CheckLength - 1;
                }
            }
            return CheckLength;
        }

        private void TextBoxRecipient_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Send needs both fields; a draft may be saved with either empty.
            ButtonSendSms.Enabled = Main.UseAsDraft || (TextBoxSmsText.Text != "" && TextBoxRecipient.Text != "");
        }

        /// <summary>
        /// SmsNumber is cleared first, so the number appended afterwards is whatever AddRecipiant
        /// leaves there. If it is still empty, nothing is added.
        /// </summary>
        private void ButtonAddContact_Click(System.Object sender, System.EventArgs e)
        {
            Main.SmsNumber = "";
            AddRecipiant Add = new AddRecipiant(Main, this);
            Add.ShowDialog();
            FillInRecipiant(Main.SmsNumber);
        }

        /// <summary>
        /// Keeps every number terminated by ';': "111;" plus 222 gives "111;222;".
        /// </summary>
        public void FillInRecipiant(string Number)
        {
            // An empty Number leaves the field unchanged.
            if (Number.Length > 0)
            {
                if (TextBoxRecipient.Text.Length > 0)
                {
                    if (TextBoxRecipient.Text.EndsWith(";"))
                    {
                        TextBoxRecipient.Text = TextBoxRecipient.Text + Number + ";";
                    }
                    else
                    {
                        TextBoxRecipient.Text = TextBoxRecipient.Text + ";" + Number + ";";
                    }
                }
                else
                {
                    TextBoxRecipient.Text = Number + ";";
                }
            }
        }

        /// <summary>
        /// At or over the limit, every typed character except backspace (8) is dropped. Text that
        /// arrives without a key press, such as the prefill, is trimmed by
        /// TextBoxSmsText_TextChanged instead.
        /// </summary>
        private void TextBoxSmsText_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            int KeyPressLength = CheckTextLength(TextBoxSmsText.Text);
            if (KeyPressLength >= AllowedTextLength && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Disposes the component container when there is one, then lets Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The "Language[..]" captions are placeholders that LabelTextfields overwrites. The Send
        /// button starts disabled until the TextChanged handlers or draft mode enable it.
        /// </summary>
        private void InitializeComponent()
        {
            this.TextBoxRecipient = new System.Windows.Forms.TextBox();
            this.ComboBoxVia = new System.Windows.Forms.ComboBox();
            this.TextBoxSmsText = new System.Windows.Forms.TextBox();
            this.ButtonSendSms = new System.Windows.Forms.Button();
            this.LabelReceipient = new System.Windows.Forms.Label();
            this.LabelViaChannel = new System.Windows.Forms.Label();
            this.LabelSmsText = new System.Windows.Forms.Label();
            this.LabelLength = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonAddContact = new System.Windows.Forms.Button();
            this.LabelSend = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TextBoxRecipient
            // 
            this.TextBoxRecipient.Location = new System.Drawing.Point(102, 12);
            this.TextBoxRecipient.Name = "TextBoxRecipient";
            this.TextBoxRecipient.Size = new System.Drawing.Size(224, 20);
            this.TextBoxRecipient.TabIndex = 0;
            this.TextBoxRecipient.TextChanged += new System.EventHandler(this.TextBoxRecipient_TextChanged);
            // 
            // ComboBoxVia
            // 
            this.ComboBoxVia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxVia.FormattingEnabled = true;
            this.ComboBoxVia.Location = new System.Drawing.Point(102, 38);
            this.ComboBoxVia.Name = "ComboBoxVia";
            this.ComboBoxVia.Size = new System.Drawing.Size(250, 21);
            this.ComboBoxVia.TabIndex = 1;
            // 
            // TextBoxSmsText
            // 
            this.TextBoxSmsText.Location = new System.Drawing.Point(102, 65);
            this.TextBoxSmsText.Multiline = true;
            this.TextBoxSmsText.Name = "TextBoxSmsText";
            this.TextBoxSmsText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBoxSmsText.Size = new System.Drawing.Size(250, 150);
            this.TextBoxSmsText.TabIndex = 2;
            this.TextBoxSmsText.TextChanged += new System.EventHandler(this.TextBoxSmsText_TextChanged);
            this.TextBoxSmsText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxSmsText_KeyPress);
            // 
            // ButtonSendSms
            // 
            this.ButtonSendSms.Enabled = false;
            this.ButtonSendSms.Location = new System.Drawing.Point(252, 221);
            this.ButtonSendSms.Name = "ButtonSendSms";
            this.ButtonSendSms.Size = new System.Drawing.Size(100, 23);
            this.ButtonSendSms.TabIndex = 3;
            this.ButtonSendSms.Text = "Language[34]";
            this.ButtonSendSms.UseVisualStyleBackColor = true;
            this.ButtonSendSms.Click += new System.EventHandler(this.ButtonSendSms_Click);
            // 
            // LabelReceipient
            // 
            this.LabelReceipient.Location = new System.Drawing.Point(12, 15);
            this.LabelReceipient.Name = "LabelReceipient";
            this.LabelReceipient.Size = new System.Drawing.Size(84, 13);
            this.LabelReceipient.TabIndex = 4;
            this.LabelReceipient.Text = "Language[31]";
            this.LabelReceipient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelViaChannel
            // 
            this.LabelViaChannel.Location = new System.Drawing.Point(12, 41);
            this.LabelViaChannel.Name = "LabelViaChannel";
            this.LabelViaChannel.Size = new System.Drawing.Size(84, 13);
            this.LabelViaChannel.TabIndex = 5;
            this.LabelViaChannel.Text = "Language[32]";
            this.LabelViaChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelSmsText
            // 
            this.LabelSmsText.Location = new System.Drawing.Point(12, 68);
            this.LabelSmsText.Name = "LabelSmsText";
            this.LabelSmsText.Size = new System.Drawing.Size(84, 13);
            this.LabelSmsText.TabIndex = 6;
            this.LabelSmsText.Text = "Language[33]";
            this.LabelSmsText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabelLength
            // 
            this.LabelLength.AutoSize = true;
            this.LabelLength.Location = new System.Drawing.Point(48, 202);
            this.LabelLength.Name = "LabelLength";
            this.LabelLength.Size = new System.Drawing.Size(48, 13);
            this.LabelLength.TabIndex = 7;
            this.LabelLength.Text = "160/160";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(146, 221);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(100, 23);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = "Language[35]";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonAddContact
            // 
            this.ButtonAddContact.Location = new System.Drawing.Point(332, 12);
            this.ButtonAddContact.Name = "ButtonAddContact";
            this.ButtonAddContact.Size = new System.Drawing.Size(20, 20);
            this.ButtonAddContact.TabIndex = 9;
            this.ButtonAddContact.Text = "+";
            this.ButtonAddContact.UseVisualStyleBackColor = true;
            this.ButtonAddContact.Click += new System.EventHandler(this.ButtonAddContact_Click);
            // 
            // LabelSend
            // 
            this.LabelSend.Location = new System.Drawing.Point(-1, 234);
            this.LabelSend.Name = "LabelSend";
            this.LabelSend.Size = new System.Drawing.Size(234, 13);
            this.LabelSend.TabIndex = 10;
            this.LabelSend.Text = "label1";
            this.LabelSend.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // NewSms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 256);
            this.Controls.Add(this.LabelSend);
            this.Controls.Add(this.ButtonAddContact);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.LabelLength);
            this.Controls.Add(this.LabelSmsText);
            this.Controls.Add(this.LabelViaChannel);
            this.Controls.Add(this.LabelReceipient);
            this.Controls.Add(this.ButtonSendSms);
            this.Controls.Add(this.TextBoxSmsText);
            this.Controls.Add(this.ComboBoxVia);
            this.Controls.Add(this.TextBoxRecipient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NewSms";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "neue SMS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
