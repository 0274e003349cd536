using System;
using System.Windows.Forms;

namespace SMSCenter
{
    /// <summary>
    /// Wird beim Beenden gezeigt: speichert die Konfiguration und alle Speicher (Gesendet,
    /// Empfangen, Postausgang, Papierkorb, Entwürfe, Kontakte) und schließt sich danach.
    /// </summary>
    public partial class Stop : Form
    {
        MainForm Main;

        public Stop(MainForm X)
        {
            Main = X;
            InitializeComponent();
            this.Text = "SMS Center";
            LabelStop.Text = Main.LanguageFile[141];
        }

        private void Stop_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            Main.Method.SaveConfiguration(Main);
            Main.Method.BackupSendObjects(Main);
            Main.Method.BackupReceivedObjects(Main);
            Main.Method.BackupOutbox(Main);
            Main.Method.BackupTrashObjects(Main);
            Main.Method.BackupDrafts(Main);
            Main.Method.BackupContacts(Main);
            Main.Method.AddToTrace(Main, "Save all Data: OK");
            Close();
        }
    }
}
