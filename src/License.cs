using System;
using System.Windows.Forms;

namespace SMSCenter
{
    /// <summary>
    /// Prüft die Lizenz (Dongle) am Gateway: zeigt während der Prüfung einen Hinweis, setzt
    /// Main.Dongle auf das Ergebnis von CheckDongle und schließt sich danach.
    /// </summary>
    public partial class License : Form
    {
        MainForm Main;

        public License(MainForm X)
        {
            Main = X;
            InitializeComponent();
            this.Text = "SMS Center";
            LabelCheckLicense.Text = Main.LanguageFile[140];
        }

        private void License_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            Main.Dongle = Main.Method.CheckDongle(Main);
            Main.Method.AddToTrace(Main, "Check License: " + (Main.Dongle ? "OK" : "not confirmed"));
            if (!Main.Dongle)
            {
                MessageBox.Show(Main.LanguageFile[117] + "\r\n\r\n" + Main.LanguageFile[118] + "\r\n" +
                                Main.LanguageFile[119] + "\r\n\r\n" + Main.LanguageFile[122], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Close();
        }
    }
}
