/*
 * Edits the settings held on the MainForm instance passed to the constructor. Each control's
 * change handler writes its value straight into Main, so there is no separate apply or cancel
 * step, and closing the dialog keeps every change already made. The constructor builds the
 * controls and then fills them from Main. InitCheckBoxes is raised while the two toggle check
 * boxes are set, because their handlers flip the stored flag rather than copy it. The channel grid
 * mirrors Main's per-channel arrays with row index equal to channel index. A test button probes
 * each enabled channel over sockets and shows a summary.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;

namespace SMSCenter
{
    public partial class Options : Form
    {
        /// <summary>
        /// While true, the minimize and sound check box handlers ignore CheckedChanged, so setting
        /// those boxes from Main does not toggle Main's flags.
        /// </summary>
        public bool InitCheckBoxes = false;

        /// <summary>
        /// Settings owner: every handler reads from and writes to its fields directly.
        /// </summary>
        private MainForm Main;
        /// <summary>
        /// Supplies the IP address, digit and port checks used by the IP button and the port
        /// column.
        /// </summary>
        private Library Lib = new Library();

        public Options(MainForm X)
        {
            Main = X;
            InitializeComponent();
            // Must run after InitializeComponent, because it sets values on the controls created
            // there, and those setters fire the change handlers wired up there.
            FillInConfiguration();
        }

        private void FillInConfiguration()
        {
            // Items belegen:
            ComboBoxAvailableLanguages.Items.Clear();
            ComboBoxAsSmsServerMode.Items.Clear();
            // Entries equal to "-" are left out of the list, so a combo index can differ from the
            // index of the same name in AvailableLanguages.
            for (int i = 0; i < Main.AvailableLanguages.Length; i++)
                if (Main.AvailableLanguages[i] != "-")
                    ComboBoxAvailableLanguages.Items.Add(Main.AvailableLanguages[i]);

            // Werte setzen:
            for (int i = 0; i < 9; i++)
                if (Main.Language == i)
                    ComboBoxAvailableLanguages.SelectedIndex = i - 1;
            TextBoxAsIpAddress.Text = Main.AsIpAddress;

            ComboBoxAsSmsServerMode.Items.Add("SMS Server Single Channel");
            ComboBoxAsSmsServerMode.Items.Add("SMS Server Multiple Channel");
            // Mode 2 is shown as the single channel server, and any other value as the multiple
            // channel server. The change handler ignores this selection while Main.Init is true.
            if (Main.AsSmsServerMode == 2)
                ComboBoxAsSmsServerMode.SelectedItem = "SMS Server Single Channel";
            else
                ComboBoxAsSmsServerMode.SelectedItem = "SMS Server Multiple Channel";

            // Main.MaxSms has to lie in the control's range of 1 to 4, since NumericUpDown throws
            // for a value outside Minimum and Maximum.
            NumericUpDownMaxSms.Value = Convert.ToInt32(Main.MaxSms);
            TextBoxCountryCode.Text = Main.CountryCode;
            TextBoxNationalPrefix.Text = Main.NationalPrefix;
            TextBoxInternationalPrefix.Text = Main.InternationalPrefix;
            if (Main.ManuallySend)
                CheckBoxManuallySend.Checked = true;
            else
                CheckBoxManuallySend.Checked = false;
            // Clamped to the control's Maximum of 15 before assignment, since a larger value would
            // make the setter throw; the clamp also rewrites Main's stored value. Setting the
            // value runs NumericUpDownAutomaticReceive_ValueChanged when it differs from the
            // designer default of 5.
            if (Main.AutomaticReceive > 15)
                Main.AutomaticReceive = 15;
            NumericUpDownAutomaticReceive.Value = Main.AutomaticReceive;

            InitCheckBoxes = true;
            if (Main.MinimizeToSystemTray)
                CheckBoxMinimizeToSystemTray.Checked = true;
            else
                CheckBoxMinimizeToSystemTray.Checked = false;
            if (Main.PlayTone)
                CheckBoxPlaySounds.Checked = true;
            else
                CheckBoxPlaySounds.Checked = false;
            InitCheckBoxes = false;

            LoadDataGridViewSmsChannel();
        }

        /// <summary>
        /// Rebuilds the grid from Main's channel arrays. Rows are added only for enabled channels
        /// but addressed by channel index, so enabled channels must form an unbroken run from index
        /// 0. The add and delete buttons keep it that way by acting only on the highest enabled
        /// channel.
        /// </summary>
        private void LoadDataGridViewSmsChannel()
        {
            DataGridViewSmsChannel.Rows.Clear();
            DataGridViewSmsChannel.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewSmsChannel.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            for (int i = 0; i < Main.AsChannelEnabled.Length; i++)
            {
                if (Main.AsChannelEnabled[i])
                {
                    DataGridViewSmsChannel.Rows.Add();
                    DataGridViewSmsChannel.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                    DataGridViewSmsChannel.Rows[i].Cells[1].Value = Main.ASChannelName[i];
                    // Channel 1 at index 0 always shows its port. The others show their own port
                    // only in single channel mode 2. Otherwise their port cell is blanked, locked
                    // and greyed, since mode 1 uses only channel 1's port, as
                    // ButtonCheckAllChannel_Click does.
                    if (i >= 1)
                    {
                        if (Main.AsSmsServerMode == 2)
                            DataGridViewSmsChannel.Rows[i].Cells[2].Value = Main.AsChannelIpPorts[i];
                        else
                        {
                            DataGridViewSmsChannel.Rows[i].Cells[2].Value = "";
                            DataGridViewSmsChannel.Rows[i].Cells[2].ReadOnly = true;
                            DataGridViewSmsChannel.Rows[i].DefaultCellStyle.BackColor = SystemColors.ControlLight;
                        }
                    }
                    else
                        DataGridViewSmsChannel.Rows[i].Cells[2].Value = Main.AsChannelIpPorts[i];
                    // The receive and send flags fill check box columns 3 and 4, which
                    // DataGridViewSmsChannel_CellContentClick toggles back into Main.
                    DataGridViewSmsChannel.Rows[i].Cells[3].Value = Main.ChannelReceive[i];
                    DataGridViewSmsChannel.Rows[i].Cells[4].Value = Main.ChannelSend[i];
                }
            }

            for (int i = 0; i < Main.ASChannelName.Length; i++)
                if (Main.AsChannelEnabled[i])
                    DataGridViewSmsChannel.Rows[i].Cells[1].Value = Main.ASChannelName[i];
            DataGridViewSmsChannel.ClearSelection();
        }

        /// <summary>
        /// Enables the channel after the highest enabled one, up to index 29, so there are at most
        /// 30 channels. Example: with indices 0 to 2 enabled, EnabledChannel is 2, index 3 gets
        /// enabled and AmountOfEnabledChannel becomes 4. At index 29 nothing is added and the count
        /// stays 30.
        /// </summary>
        private void ButtonAddChannel_Click(object sender, EventArgs e)
        {
            int EnabledChannel = 0;
            for (int i = 0; i < Main.AsChannelEnabled.Length; i++)
                if (Main.AsChannelEnabled[i])
                    EnabledChannel = i;
            if (EnabledChannel < 29)
                Main.AsChannelEnabled[++EnabledChannel] = true;
            LoadDataGridViewSmsChannel();
            Main.AmountOfEnabledChannel = EnabledChannel + 1;
        }

        /// <summary>
        /// Disables only the highest enabled channel and resets its entries, so a later add starts
        /// fresh. Index 4 becomes "Channel 5" on port 23 + 4 = 27, with receive and send on. Index
        /// 0 is never removed. With indices 0 to 4 enabled, AmountOfEnabledChannel becomes 4.
        /// </summary>
        private void ButtonDeleteChannel_Click(object sender, EventArgs e)
        {
            int EnabledChannel = 0;
            for (int i = 0; i < Main.AsChannelEnabled.Length; i++)
                if (Main.AsChannelEnabled[i])
                    EnabledChannel = i;
            if (EnabledChannel > 0)
            {
                Main.AsChannelEnabled[EnabledChannel] = false;
                Main.ASChannelName[EnabledChannel] = "Channel " + Convert.ToString(EnabledChannel + 1);
                Main.AsChannelIpPorts[EnabledChannel] = 23 + EnabledChannel;
                Main.ChannelReceive[EnabledChannel] = true;
                Main.ChannelSend[EnabledChannel] = true;
            }
            LoadDataGridViewSmsChannel();
            Main.AmountOfEnabledChannel = EnabledChannel;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // OK is refused while the IP address is still being edited (button shows "set") or any
            // prefix field is empty. Closing a modal dialog only hides it (Hide would leave the main
            // window disabled under Mono), so the same instance keeps its state.
            if (ButtonChangeIP.Text != "set" && TextBoxCountryCode.Text != "" && TextBoxInternationalPrefix.Text != "" && TextBoxNationalPrefix.Text != "")
                this.Close();
            else
                MessageBox.Show(Main.LanguageFile[86] + "\r\n\r\n" + Main.LanguageFile[87], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Maps the shown name back to its position in the full AvailableLanguages array, "-"
        /// entries included, and stores it one-based. If no name matches, Main.Language is left
        /// unchanged.
        /// </summary>
        private void ComboBoxAvailableLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < Main.AvailableLanguages.Length; i++)
                if (ComboBoxAvailableLanguages.Text == Main.AvailableLanguages[i])
                    Main.Language = i + 1;
        }

        /// <summary>
        /// The grid is reloaded because the mode decides which port cells are shown and editable.
        /// </summary>
        private void ComboBoxAsSmsServerMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Main.Init)
            {
                if (ComboBoxAsSmsServerMode.SelectedItem.ToString() == "SMS Server Single Channel")
                    Main.AsSmsServerMode = 2;
                else
                    Main.AsSmsServerMode = 1;
                LoadDataGridViewSmsChannel();
            }
        }

        private void NumericUpDownMaxSms_ValueChanged(object sender, EventArgs e)
        {
            Main.MaxSms = Convert.ToInt32(NumericUpDownMaxSms.Value);
        }

        /// <summary>
        /// Stops the receive timer first and does not start it again here. A positive value only
        /// sets the interval in milliseconds: 5 minutes gives 5 * 60 * 1000 = 300000. Zero, shown
        /// as manual receive by label6, leaves the timer stopped.
        /// </summary>
        private void NumericUpDownAutomaticReceive_ValueChanged(object sender, EventArgs e)
        {
            Main.TimerReceive.Stop();
            Main.AutomaticReceive = Convert.ToInt32(NumericUpDownAutomaticReceive.Value);
            if (Convert.ToInt32(NumericUpDownAutomaticReceive.Value) > 0)
                Main.TimerReceive.Interval = Convert.ToInt32(NumericUpDownAutomaticReceive.Value) * 60 * 1000;
            else
                Main.TimerReceive.Stop();
        }

        private void CheckBoxManuallySend_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckBoxManuallySend.Checked)
                Main.ManuallySend = true;
            else
                Main.ManuallySend = false;
        }

        /// <summary>
        /// The prefix boxes write through on every keystroke, so Main can hold an empty prefix for
        /// a while. ButtonOK_Click refuses to close while any of them is empty.
        /// </summary>
        private void TextBoxNationalPrefix_TextChanged(object sender, EventArgs e)
        {
            Main.NationalPrefix = TextBoxNationalPrefix.Text;
        }

        private void TextBoxInternationalPrefix_TextChanged(object sender, EventArgs e)
        {
            Main.InternationalPrefix = TextBoxInternationalPrefix.Text;
        }

        private void TextBoxCountryCode_TextChanged(object sender, EventArgs e)
        {
            Main.CountryCode = TextBoxCountryCode.Text;
        }

        /// <summary>
        /// Two-state toggle keyed on the button text. "change" unlocks the address box and disables
        /// OK and the channel test. "set" stores the address in Main only if Lib accepts it;
        /// otherwise it shows a message and stays in edit mode. ButtonOK_Click also checks for the
        /// "set" text.
        /// </summary>
        private void ButtonChangeIP_Click(object sender, EventArgs e)
        {
            if (ButtonChangeIP.Text == "change")
            {
                ButtonChangeIP.Text = "set";
                TextBoxAsIpAddress.ReadOnly = false;
                ButtonOK.Enabled = false;
                ButtonCheckAllChannel.Enabled = false;
            }
            else
            {
                if (Lib.StringIsValidIPAddress(TextBoxAsIpAddress.Text))
                {
                    ButtonChangeIP.Text = "change";
                    TextBoxAsIpAddress.ReadOnly = true;
                    Main.AsIpAddress = TextBoxAsIpAddress.Text;
                    ButtonOK.Enabled = true;
                    ButtonCheckAllChannel.Enabled = true;
                }
                else
                    MessageBox.Show(Main.LanguageFile[88], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Each content click on check box columns 3 or 4 flips Main's flag to match the check
        /// box's own flip, rather than reading the cell value. The row index doubles as the channel
        /// index.
        /// </summary>
        private void DataGridViewSmsChannel_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3)
                Main.ChannelReceive[e.RowIndex] = !Main.ChannelReceive[e.RowIndex];
            else if (e.ColumnIndex == 4)
                Main.ChannelSend[e.RowIndex] = !Main.ChannelSend[e.RowIndex];
        }

        /// <summary>
        /// Name edits are copied to Main here, before DataGridViewSmsChannel_CellEndEdit checks
        /// them for duplicates. A port must first pass the digit test and then Lib's port test.
        /// Either failure shows a message and sets e.Cancel, which keeps the cell in edit mode and
        /// leaves Main's port unchanged.
        /// </summary>
        private void DataGridViewSmsChannel_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 1)
                Main.ASChannelName[e.RowIndex] = Convert.ToString(e.FormattedValue);
            else if (e.ColumnIndex == 2)
            {
                // Teste ob Port eine Zahl ist:
                if (!Lib.CheckIfStringIsNumberString(Convert.ToString(e.FormattedValue)))
                {
                    MessageBox.Show(Main.LanguageFile[89], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    return;
                }

                // Teste ob Port gültig ist:
                if (!Lib.StringIsValidIPPort(Convert.ToString(e.FormattedValue)))
                {
                    MessageBox.Show(Main.LanguageFile[90], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.Cancel = true;
                    return;
                }

                // Übernehme neuen Port:
                Main.AsChannelIpPorts[e.RowIndex] = Convert.ToInt32(e.FormattedValue);
            }
        }

        /// <summary>
        /// Flips Main's flag instead of copying Checked. The two stay in step because
        /// FillInConfiguration first set the box from the flag while InitCheckBoxes was raised.
        /// </summary>
        private void CheckBoxMinimizeToSystemTray_CheckedChanged(object sender, EventArgs e)
        {
            if (!InitCheckBoxes)
                Main.MinimizeToSystemTray = !Main.MinimizeToSystemTray;
        }

        // Testet alle eingestellten Kanäle auf Makler/Funktionalität:
        private void ButtonCheckAllChannel_Click(object sender, EventArgs e)
        {
            // Writes a trace entry and the configuration. It then counts the channels that are
            // enabled and allowed to send or receive; that count is the progress bar maximum, and
            // the same filter picks the channels probed and listed.
            Methodes Methodes = new Methodes();
            Methodes.AddToTrace(Main, "Check configured channel press");
            Methodes.AddConfigToTrace(Main);
            Communication Communication = new Communication();
            string TraceString = "", Provider = "", ResultString = "";
            bool StatusWithoutError = false;
            string[,] ProviderResult = new string[30, 2];

            // Objekt an richtige Stelle verschieben:
            ProgressBarCheckAllChannel.Location = new Point(393, 197);
            // The bar now sits at the Check all Channel button's own location, and OK stays
            // disabled until the result box is closed.
            ButtonOK.Enabled = false;

            // Bestimme aktivierte Kanäle:
            int AmountOfChecks = 0;
            bool Continue = false;
            for (int i = 0; i < 30; i++)
                if (Main.AsChannelEnabled[i])
                    if (Main.ChannelSend[i] || Main.ChannelReceive[i])
                        AmountOfChecks++;
            ProgressBarCheckAllChannel.Maximum = AmountOfChecks;
            ProgressBarCheckAllChannel.Value = 0;
            ProgressBarCheckAllChannel.Visible = true;

            // In mode 1, one socket on channel 1's port is opened here, shared by every probed
            // channel and closed after the loop. In mode 2, each channel opens and closes its own
            // socket on its own port inside the loop.
            if (Main.AsSmsServerMode == 1)
                Continue = Communication.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[0], Main, ref TraceString);

            for (int i = 0; i < 30; i++)
            {
                if (Main.AsChannelEnabled[i])
                {
                    if (Main.ChannelReceive[i] || Main.ChannelSend[i])
                    {
                        // Öffne Socket:
                        if (Main.AsSmsServerMode == 2)
                            Continue = Communication.OpenSock(Main.AsIpAddress, Main.AsChannelIpPorts[i], Main, ref TraceString);

                        // Results are stored as quoted strings per channel index: column 0 holds
                        // the status and column 1 the provider. A failed status request stores the
                        // trace text as the status and 'unknown' as the provider.
                        if (Continue)
                        {
                            if (!Communication.RequestStatus(Main, i + 1, ref Provider, false, ref StatusWithoutError, ref TraceString))
                            {
                                ProviderResult[i, 0] = "'" + TraceString + "'";
                                ProviderResult[i, 1] = "'unknown'";
                            }
                            else
                            {
                                ProviderResult[i, 0] = "'available'";
                                ProviderResult[i, 1] = "'" + Provider + "'";
                            }
                        }
                        else
                        {
                            ProviderResult[i, 0] = "'AS55X Port " + Main.AsChannelIpPorts[i] + " not available'";
                            ProviderResult[i, 1] = "'unknown'";
                        }

                        if (Main.AsSmsServerMode == 2)
                            Communication.CloseSock(Main);
                        ProgressBarCheckAllChannel.Value++;
                    }
                }
            }

            if (Main.AsSmsServerMode == 1)
                Communication.CloseSock(Main);

            // Lists the channels in index order under their names, using the same enabled and
            // send-or-receive filter as the count.
            ResultString = "Test Result:" + "\r\n\r\n";
            for (int i = 0; i < 30; i++)
                if (Main.AsChannelEnabled[i])
                    if (Main.ChannelReceive[i] || Main.ChannelSend[i])
                        ResultString += Main.ASChannelName[i] + ": " + ProviderResult[i, 0] + " - Provider: " + ProviderResult[i, 1] + "\r\n";
            MessageBox.Show(ResultString, "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ButtonOK.Enabled = true;
            ProgressBarCheckAllChannel.Visible = false;
        }

        /// <summary>
        /// Compares the edited name with every other entry of ASChannelName, disabled channels
        /// included, on both sides of the edited row. On a match it warns, lets AddChannelSuffix
        /// make the name unique, and writes the result to Main and to the cell.
        /// </summary>
        private void DataGridViewSmsChannel_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                string New = Main.ASChannelName[e.RowIndex];
                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (Main.ASChannelName[i] == New)
                    {
                        MessageBox.Show("Channelname already exist!", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        AddChannelSuffix(ref New);
                        Main.ASChannelName[e.RowIndex] = New;
                    }
                }
                for (int i = e.RowIndex + 1; i < 30; i++)
                {
                    if (Main.ASChannelName[i] == New)
                    {
                        MessageBox.Show("Channelname already exist!", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        AddChannelSuffix(ref New);
                        Main.ASChannelName[e.RowIndex] = New;
                    }
                }
                DataGridViewSmsChannel.Rows[e.RowIndex].Cells[1].Value = Main.ASChannelName[e.RowIndex];
            }
        }

        /// <summary>
        /// Keeps changing New until a full pass over all 30 names finds no equal entry: InitSuffix
        /// is reset at index 0 and cleared by any match. "Fax" becomes "Fax [ ", and cutting its
        /// last character gives "Fax [2]". A bracketed number rises by one, so "Fax [2]" becomes
        /// "Fax [3]" and "Fax [9]" becomes "Fax [10]". Non-digit bracket text becomes 1.
        /// </summary>
        private void AddChannelSuffix(ref string New)
        {
            bool Continue = true;
            int Cut = 0;
            bool InitSuffix = true;
            byte Suffix = 2;

            while (Continue)
            {
                for (int i = 0; i < 30; i++)
                {
                    if (i == 0)
                        InitSuffix = true;

                    if (Main.ASChannelName[i] == New)
                    {
                        if (New.EndsWith("]") && New.Substring(New.Length - 3, 1) == "[")
                        {
                            Cut = 1;
                            try
                            {
                                Suffix = Convert.ToByte(New.Substring(New.Length - 2, 1));
                            }
                            catch
                            {
                                Suffix = 0;
                            }
                            Suffix++;
                            InitSuffix = false;
                        }
                        else if (New.EndsWith("]") && New.Substring(New.Length - 4, 1) == "[")
                        {
                            Cut = 2;
                            try
                            {
                                Suffix = Convert.ToByte(New.Substring(New.Length - 3, 2));
                            }
                            catch
                            {
                                Suffix = 0;
                            }
                            Suffix++;
                            InitSuffix = false;
                        }
                        else
                        {
                            Cut = 0;
                            Suffix = 2;
                            New += " [ ";
                            InitSuffix = false;
                        }
                        New = New.Substring(0, New.Length - Cut - 1) + Suffix + "]";
                    }

                    if (i == 29)
                        if (InitSuffix)
                            Continue = false;
                }
            }
        }

        /// <summary>
        /// Uses the same flip-and-guard scheme as the minimize box, with InitCheckBoxes suppressing
        /// the flip during FillInConfiguration.
        /// </summary>
        private void CheckBoxPlaySounds_CheckedChanged(object sender, EventArgs e)
        {
            if (!InitCheckBoxes)
                Main.PlayTone = !Main.PlayTone;
        }
    }
}
