namespace SMSCenter
{
    partial class Options
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
                System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
                this.label1 = new System.Windows.Forms.Label();
                this.ComboBoxAvailableLanguages = new System.Windows.Forms.ComboBox();
                this.label2 = new System.Windows.Forms.Label();
                this.TextBoxAsIpAddress = new System.Windows.Forms.TextBox();
                this.label3 = new System.Windows.Forms.Label();
                this.label15 = new System.Windows.Forms.Label();
                this.label14 = new System.Windows.Forms.Label();
                this.label13 = new System.Windows.Forms.Label();
                this.TextBoxInternationalPrefix = new System.Windows.Forms.TextBox();
                this.TextBoxCountryCode = new System.Windows.Forms.TextBox();
                this.DataGridViewSmsChannel = new System.Windows.Forms.DataGridView();
                this.ColumnChannelNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.ColumnChannelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.ColumnChannelPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.ColumnChannelReceive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                this.ColumnChannelSend = new System.Windows.Forms.DataGridViewCheckBoxColumn();
                this.NumericUpDownMaxSms = new System.Windows.Forms.NumericUpDown();
                this.ButtonOK = new System.Windows.Forms.Button();
                this.ComboBoxAsSmsServerMode = new System.Windows.Forms.ComboBox();
                this.label4 = new System.Windows.Forms.Label();
                this.TextBoxNationalPrefix = new System.Windows.Forms.TextBox();
                this.CheckBoxManuallySend = new System.Windows.Forms.CheckBox();
                this.NumericUpDownAutomaticReceive = new System.Windows.Forms.NumericUpDown();
                this.label5 = new System.Windows.Forms.Label();
                this.label6 = new System.Windows.Forms.Label();
                this.ButtonDeleteChannel = new System.Windows.Forms.Button();
                this.ButtonAddChannel = new System.Windows.Forms.Button();
                this.ButtonChangeIP = new System.Windows.Forms.Button();
                this.CheckBoxMinimizeToSystemTray = new System.Windows.Forms.CheckBox();
                this.ButtonCheckAllChannel = new System.Windows.Forms.Button();
                this.ProgressBarCheckAllChannel = new System.Windows.Forms.ProgressBar();
                this.CheckBoxPlaySounds = new System.Windows.Forms.CheckBox();
                ((System.ComponentModel.ISupportInitialize)(this.DataGridViewSmsChannel)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMaxSms)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownAutomaticReceive)).BeginInit();
                this.SuspendLayout();
                // 
                // label1
                // 
                this.label1.Location = new System.Drawing.Point(12, 15);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(150, 13);
                this.label1.TabIndex = 0;
                this.label1.Text = "Language";
                this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
                // 
                // ComboBoxAvailableLanguages
                // 
                this.ComboBoxAvailableLanguages.FormattingEnabled = true;
                this.ComboBoxAvailableLanguages.Location = new System.Drawing.Point(168, 12);
                this.ComboBoxAvailableLanguages.Name = "ComboBoxAvailableLanguages";
                this.ComboBoxAvailableLanguages.Size = new System.Drawing.Size(175, 21);
                this.ComboBoxAvailableLanguages.TabIndex = 1;
                this.ComboBoxAvailableLanguages.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAvailableLanguages_SelectedIndexChanged);
                // 
                // label2
                // 
                this.label2.Location = new System.Drawing.Point(12, 42);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(150, 13);
                this.label2.TabIndex = 3;
                this.label2.Text = "AS 55X IP address";
                this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
                // 
                // TextBoxAsIpAddress
                // 
                this.TextBoxAsIpAddress.BackColor = System.Drawing.Color.White;
                this.TextBoxAsIpAddress.Location = new System.Drawing.Point(168, 39);
                this.TextBoxAsIpAddress.Name = "TextBoxAsIpAddress";
                this.TextBoxAsIpAddress.ReadOnly = true;
                this.TextBoxAsIpAddress.Size = new System.Drawing.Size(100, 20);
                this.TextBoxAsIpAddress.TabIndex = 4;
                // 
                // label3
                // 
                this.label3.Location = new System.Drawing.Point(321, 139);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(151, 13);
                this.label3.TabIndex = 5;
                this.label3.Text = "max SMS Length";
                this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
                this.label3.Visible = false;
                // 
                // label15
                // 
                this.label15.Location = new System.Drawing.Point(362, 16);
                this.label15.Name = "label15";
                this.label15.Size = new System.Drawing.Size(110, 13);
                this.label15.TabIndex = 26;
                this.label15.Text = "National Prefix";
                this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // label14
                // 
                this.label14.Location = new System.Drawing.Point(362, 68);
                this.label14.Name = "label14";
                this.label14.Size = new System.Drawing.Size(110, 13);
                this.label14.TabIndex = 25;
                this.label14.Text = "Country Code";
                this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // label13
                // 
                this.label13.Location = new System.Drawing.Point(362, 42);
                this.label13.Name = "label13";
                this.label13.Size = new System.Drawing.Size(110, 13);
                this.label13.TabIndex = 24;
                this.label13.Text = "International Prefix";
                this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // TextBoxInternationalPrefix
                // 
                this.TextBoxInternationalPrefix.Location = new System.Drawing.Point(478, 39);
                this.TextBoxInternationalPrefix.MaxLength = 5;
                this.TextBoxInternationalPrefix.Name = "TextBoxInternationalPrefix";
                this.TextBoxInternationalPrefix.Size = new System.Drawing.Size(50, 20);
                this.TextBoxInternationalPrefix.TabIndex = 21;
                this.TextBoxInternationalPrefix.Text = "00";
                this.TextBoxInternationalPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.TextBoxInternationalPrefix.TextChanged += new System.EventHandler(this.TextBoxInternationalPrefix_TextChanged);
                // 
                // TextBoxCountryCode
                // 
                this.TextBoxCountryCode.Location = new System.Drawing.Point(478, 65);
                this.TextBoxCountryCode.MaxLength = 5;
                this.TextBoxCountryCode.Name = "TextBoxCountryCode";
                this.TextBoxCountryCode.Size = new System.Drawing.Size(50, 20);
                this.TextBoxCountryCode.TabIndex = 23;
                this.TextBoxCountryCode.Text = "49";
                this.TextBoxCountryCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.TextBoxCountryCode.TextChanged += new System.EventHandler(this.TextBoxCountryCode_TextChanged);
                // 
                // DataGridViewSmsChannel
                // 
                this.DataGridViewSmsChannel.AllowUserToAddRows = false;
                this.DataGridViewSmsChannel.AllowUserToDeleteRows = false;
                this.DataGridViewSmsChannel.AllowUserToResizeColumns = false;
                this.DataGridViewSmsChannel.AllowUserToResizeRows = false;
                this.DataGridViewSmsChannel.BackgroundColor = System.Drawing.Color.White;
                dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
                dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
                dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.DataGridViewSmsChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
                this.DataGridViewSmsChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.DataGridViewSmsChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.ColumnChannelNumber,
                this.ColumnChannelName,
                this.ColumnChannelPort,
                this.ColumnChannelReceive,
                this.ColumnChannelSend});
                this.DataGridViewSmsChannel.Location = new System.Drawing.Point(12, 168);
                this.DataGridViewSmsChannel.Name = "DataGridViewSmsChannel";
                this.DataGridViewSmsChannel.RowHeadersVisible = false;
                this.DataGridViewSmsChannel.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                this.DataGridViewSmsChannel.Size = new System.Drawing.Size(375, 196);
                this.DataGridViewSmsChannel.TabIndex = 27;
                this.DataGridViewSmsChannel.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewSmsChannel_CellContentClick);
                this.DataGridViewSmsChannel.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewSmsChannel_CellEndEdit);
                this.DataGridViewSmsChannel.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridViewSmsChannel_CellValidating);
                // 
                // ColumnChannelNumber
                // 
                this.ColumnChannelNumber.HeaderText = "Number";
                this.ColumnChannelNumber.Name = "ColumnChannelNumber";
                this.ColumnChannelNumber.ReadOnly = true;
                this.ColumnChannelNumber.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                this.ColumnChannelNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.ColumnChannelNumber.Width = 50;
                // 
                // ColumnChannelName
                // 
                this.ColumnChannelName.HeaderText = "Name";
                this.ColumnChannelName.MaxInputLength = 20;
                this.ColumnChannelName.Name = "ColumnChannelName";
                this.ColumnChannelName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                this.ColumnChannelName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.ColumnChannelName.Width = 157;
                // 
                // ColumnChannelPort
                // 
                this.ColumnChannelPort.HeaderText = "Port";
                this.ColumnChannelPort.MaxInputLength = 5;
                this.ColumnChannelPort.Name = "ColumnChannelPort";
                this.ColumnChannelPort.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                this.ColumnChannelPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
                this.ColumnChannelPort.Width = 50;
                // 
                // ColumnChannelReceive
                // 
                this.ColumnChannelReceive.HeaderText = "allow receive";
                this.ColumnChannelReceive.Name = "ColumnChannelReceive";
                this.ColumnChannelReceive.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                this.ColumnChannelReceive.Width = 50;
                // 
                // ColumnChannelSend
                // 
                this.ColumnChannelSend.HeaderText = "allow sent";
                this.ColumnChannelSend.Name = "ColumnChannelSend";
                this.ColumnChannelSend.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                this.ColumnChannelSend.Width = 50;
                // 
                // NumericUpDownMaxSms
                // 
                this.NumericUpDownMaxSms.Location = new System.Drawing.Point(478, 137);
                this.NumericUpDownMaxSms.Maximum = new decimal(new int[] {
                4,
                0,
                0,
                0});
                this.NumericUpDownMaxSms.Minimum = new decimal(new int[] {
                1,
                0,
                0,
                0});
                this.NumericUpDownMaxSms.Name = "NumericUpDownMaxSms";
                this.NumericUpDownMaxSms.Size = new System.Drawing.Size(50, 20);
                this.NumericUpDownMaxSms.TabIndex = 28;
                this.NumericUpDownMaxSms.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.NumericUpDownMaxSms.Value = new decimal(new int[] {
                1,
                0,
                0,
                0});
                this.NumericUpDownMaxSms.Visible = false;
                this.NumericUpDownMaxSms.ValueChanged += new System.EventHandler(this.NumericUpDownMaxSms_ValueChanged);
                // 
                // ButtonOK
                // 
                this.ButtonOK.Location = new System.Drawing.Point(453, 341);
                this.ButtonOK.Name = "ButtonOK";
                this.ButtonOK.Size = new System.Drawing.Size(75, 23);
                this.ButtonOK.TabIndex = 32;
                this.ButtonOK.Text = "OK";
                this.ButtonOK.UseVisualStyleBackColor = true;
                this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
                // 
                // ComboBoxAsSmsServerMode
                // 
                this.ComboBoxAsSmsServerMode.FormattingEnabled = true;
                this.ComboBoxAsSmsServerMode.Location = new System.Drawing.Point(168, 65);
                this.ComboBoxAsSmsServerMode.Name = "ComboBoxAsSmsServerMode";
                this.ComboBoxAsSmsServerMode.Size = new System.Drawing.Size(175, 21);
                this.ComboBoxAsSmsServerMode.TabIndex = 34;
                this.ComboBoxAsSmsServerMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAsSmsServerMode_SelectedIndexChanged);
                // 
                // label4
                // 
                this.label4.Location = new System.Drawing.Point(12, 68);
                this.label4.Name = "label4";
                this.label4.Size = new System.Drawing.Size(150, 13);
                this.label4.TabIndex = 33;
                this.label4.Text = "AS 55X SMS Server Mode";
                this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
                // 
                // TextBoxNationalPrefix
                // 
                this.TextBoxNationalPrefix.Location = new System.Drawing.Point(478, 13);
                this.TextBoxNationalPrefix.MaxLength = 5;
                this.TextBoxNationalPrefix.Name = "TextBoxNationalPrefix";
                this.TextBoxNationalPrefix.Size = new System.Drawing.Size(50, 20);
                this.TextBoxNationalPrefix.TabIndex = 22;
                this.TextBoxNationalPrefix.Text = "0";
                this.TextBoxNationalPrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.TextBoxNationalPrefix.TextChanged += new System.EventHandler(this.TextBoxNationalPrefix_TextChanged);
                // 
                // CheckBoxManuallySend
                // 
                this.CheckBoxManuallySend.AutoSize = true;
                this.CheckBoxManuallySend.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.CheckBoxManuallySend.Location = new System.Drawing.Point(12, 106);
                this.CheckBoxManuallySend.Name = "CheckBoxManuallySend";
                this.CheckBoxManuallySend.Size = new System.Drawing.Size(119, 17);
                this.CheckBoxManuallySend.TabIndex = 35;
                this.CheckBoxManuallySend.Text = "send SMS manually";
                this.CheckBoxManuallySend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.CheckBoxManuallySend.UseVisualStyleBackColor = true;
                this.CheckBoxManuallySend.CheckedChanged += new System.EventHandler(this.CheckBoxManuallySend_CheckedChanged);
                // 
                // NumericUpDownAutomaticReceive
                // 
                this.NumericUpDownAutomaticReceive.Location = new System.Drawing.Point(99, 129);
                this.NumericUpDownAutomaticReceive.Maximum = new decimal(new int[] {
                15,
                0,
                0,
                0});
                this.NumericUpDownAutomaticReceive.Name = "NumericUpDownAutomaticReceive";
                this.NumericUpDownAutomaticReceive.Size = new System.Drawing.Size(51, 20);
                this.NumericUpDownAutomaticReceive.TabIndex = 37;
                this.NumericUpDownAutomaticReceive.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.NumericUpDownAutomaticReceive.Value = new decimal(new int[] {
                5,
                0,
                0,
                0});
                this.NumericUpDownAutomaticReceive.ValueChanged += new System.EventHandler(this.NumericUpDownAutomaticReceive_ValueChanged);
                // 
                // label5
                // 
                this.label5.AutoSize = true;
                this.label5.Location = new System.Drawing.Point(12, 131);
                this.label5.Name = "label5";
                this.label5.Size = new System.Drawing.Size(81, 13);
                this.label5.TabIndex = 36;
                this.label5.Text = "receive SMS all";
                this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // 
                // label6
                // 
                this.label6.AutoSize = true;
                this.label6.Location = new System.Drawing.Point(156, 131);
                this.label6.Name = "label6";
                this.label6.Size = new System.Drawing.Size(105, 13);
                this.label6.TabIndex = 38;
                this.label6.Text = "minutes (0=manually)";
                this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // ButtonDeleteChannel
                // 
                this.ButtonDeleteChannel.Location = new System.Drawing.Point(393, 226);
                this.ButtonDeleteChannel.Name = "ButtonDeleteChannel";
                this.ButtonDeleteChannel.Size = new System.Drawing.Size(135, 23);
                this.ButtonDeleteChannel.TabIndex = 39;
                this.ButtonDeleteChannel.Text = "Delete last Channel";
                this.ButtonDeleteChannel.UseVisualStyleBackColor = true;
                this.ButtonDeleteChannel.Click += new System.EventHandler(this.ButtonDeleteChannel_Click);
                // 
                // ButtonAddChannel
                // 
                this.ButtonAddChannel.Location = new System.Drawing.Point(393, 168);
                this.ButtonAddChannel.Name = "ButtonAddChannel";
                this.ButtonAddChannel.Size = new System.Drawing.Size(135, 23);
                this.ButtonAddChannel.TabIndex = 40;
                this.ButtonAddChannel.Text = "Add Channel";
                this.ButtonAddChannel.UseVisualStyleBackColor = true;
                this.ButtonAddChannel.Click += new System.EventHandler(this.ButtonAddChannel_Click);
                // 
                // ButtonChangeIP
                // 
                this.ButtonChangeIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.ButtonChangeIP.Location = new System.Drawing.Point(274, 39);
                this.ButtonChangeIP.Name = "ButtonChangeIP";
                this.ButtonChangeIP.Size = new System.Drawing.Size(69, 20);
                this.ButtonChangeIP.TabIndex = 41;
                this.ButtonChangeIP.Text = "change";
                this.ButtonChangeIP.UseVisualStyleBackColor = true;
                this.ButtonChangeIP.Click += new System.EventHandler(this.ButtonChangeIP_Click);
                // 
                // CheckBoxMinimizeToSystemTray
                // 
                this.CheckBoxMinimizeToSystemTray.AutoSize = true;
                this.CheckBoxMinimizeToSystemTray.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.CheckBoxMinimizeToSystemTray.Location = new System.Drawing.Point(389, 91);
                this.CheckBoxMinimizeToSystemTray.Name = "CheckBoxMinimizeToSystemTray";
                this.CheckBoxMinimizeToSystemTray.Size = new System.Drawing.Size(139, 17);
                this.CheckBoxMinimizeToSystemTray.TabIndex = 42;
                this.CheckBoxMinimizeToSystemTray.Text = "Minimize to System Tray";
                this.CheckBoxMinimizeToSystemTray.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.CheckBoxMinimizeToSystemTray.UseVisualStyleBackColor = true;
                this.CheckBoxMinimizeToSystemTray.CheckedChanged += new System.EventHandler(this.CheckBoxMinimizeToSystemTray_CheckedChanged);
                // 
                // ButtonCheckAllChannel
                // 
                this.ButtonCheckAllChannel.Location = new System.Drawing.Point(393, 197);
                this.ButtonCheckAllChannel.Name = "ButtonCheckAllChannel";
                this.ButtonCheckAllChannel.Size = new System.Drawing.Size(135, 23);
                this.ButtonCheckAllChannel.TabIndex = 43;
                this.ButtonCheckAllChannel.Text = "Check all Channel";
                this.ButtonCheckAllChannel.UseVisualStyleBackColor = true;
                this.ButtonCheckAllChannel.Click += new System.EventHandler(this.ButtonCheckAllChannel_Click);
                // 
                // ProgressBarCheckAllChannel
                // 
                this.ProgressBarCheckAllChannel.Location = new System.Drawing.Point(393, 255);
                this.ProgressBarCheckAllChannel.Name = "ProgressBarCheckAllChannel";
                this.ProgressBarCheckAllChannel.Size = new System.Drawing.Size(135, 23);
                this.ProgressBarCheckAllChannel.TabIndex = 44;
                this.ProgressBarCheckAllChannel.Visible = false;
                // 
                // CheckBoxPlaySounds
                // 
                this.CheckBoxPlaySounds.AutoSize = true;
                this.CheckBoxPlaySounds.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.CheckBoxPlaySounds.Location = new System.Drawing.Point(352, 114);
                this.CheckBoxPlaySounds.Name = "CheckBoxPlaySounds";
                this.CheckBoxPlaySounds.Size = new System.Drawing.Size(176, 17);
                this.CheckBoxPlaySounds.TabIndex = 45;
                this.CheckBoxPlaySounds.Text = "Sound for incomming Messages";
                this.CheckBoxPlaySounds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                this.CheckBoxPlaySounds.UseVisualStyleBackColor = true;
                this.CheckBoxPlaySounds.CheckedChanged += new System.EventHandler(this.CheckBoxPlaySounds_CheckedChanged);
                // 
                // Options
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(540, 376);
                this.Controls.Add(this.CheckBoxPlaySounds);
                this.Controls.Add(this.ProgressBarCheckAllChannel);
                this.Controls.Add(this.ButtonCheckAllChannel);
                this.Controls.Add(this.CheckBoxMinimizeToSystemTray);
                this.Controls.Add(this.ButtonChangeIP);
                this.Controls.Add(this.ButtonAddChannel);
                this.Controls.Add(this.ButtonDeleteChannel);
                this.Controls.Add(this.label6);
                this.Controls.Add(this.NumericUpDownAutomaticReceive);
                this.Controls.Add(this.label5);
                this.Controls.Add(this.CheckBoxManuallySend);
                this.Controls.Add(this.ComboBoxAsSmsServerMode);
                this.Controls.Add(this.label4);
                this.Controls.Add(this.ButtonOK);
                this.Controls.Add(this.NumericUpDownMaxSms);
                this.Controls.Add(this.DataGridViewSmsChannel);
                this.Controls.Add(this.label15);
                this.Controls.Add(this.label14);
                this.Controls.Add(this.label13);
                this.Controls.Add(this.TextBoxNationalPrefix);
                this.Controls.Add(this.TextBoxInternationalPrefix);
                this.Controls.Add(this.TextBoxCountryCode);
                this.Controls.Add(this.label3);
                this.Controls.Add(this.TextBoxAsIpAddress);
                this.Controls.Add(this.label2);
                this.Controls.Add(this.ComboBoxAvailableLanguages);
                this.Controls.Add(this.label1);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.Name = "Options";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "SMS Center Options";
                ((System.ComponentModel.ISupportInitialize)(this.DataGridViewSmsChannel)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMaxSms)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownAutomaticReceive)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComboBoxAvailableLanguages;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TextBoxAsIpAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TextBoxInternationalPrefix;
        private System.Windows.Forms.TextBox TextBoxCountryCode;
        private System.Windows.Forms.DataGridView DataGridViewSmsChannel;
        private System.Windows.Forms.NumericUpDown NumericUpDownMaxSms;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.ComboBox ComboBoxAsSmsServerMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TextBoxNationalPrefix;
        private System.Windows.Forms.CheckBox CheckBoxManuallySend;
        private System.Windows.Forms.NumericUpDown NumericUpDownAutomaticReceive;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button ButtonDeleteChannel;
        private System.Windows.Forms.Button ButtonAddChannel;
        private System.Windows.Forms.Button ButtonChangeIP;
        public System.Windows.Forms.CheckBox CheckBoxMinimizeToSystemTray;
        private System.Windows.Forms.Button ButtonCheckAllChannel;
        private System.Windows.Forms.ProgressBar ProgressBarCheckAllChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnChannelNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnChannelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnChannelPort;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnChannelReceive;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnChannelSend;
        private System.Windows.Forms.CheckBox CheckBoxPlaySounds;


    }
}
