namespace SMSCenter
{
    partial class License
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
            this.LabelCheckLicense = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LabelCheckLicense
            // 
            this.LabelCheckLicense.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabelCheckLicense.Location = new System.Drawing.Point(0, 0);
            this.LabelCheckLicense.Name = "LabelCheckLicense";
            this.LabelCheckLicense.Size = new System.Drawing.Size(284, 61);
            this.LabelCheckLicense.TabIndex = 0;
            this.LabelCheckLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // License
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 61);
            this.ControlBox = false;
            this.Controls.Add(this.LabelCheckLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "License";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.License_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LabelCheckLicense;
    }
}
