using System;
using System.Windows.Forms;

namespace SMSCenter
{
    /// <summary>
    /// Kontakt anlegen oder ändern (Main.UseToChange). OK trägt den Kontakt mit FillInContacts ein
    /// und setzt Main.Change; sonst bleibt Main.Change false.
    /// </summary>
    public partial class Contact : Form
    {
        MainForm Main;

        public Contact(MainForm X)
        {
            Main = X;
            // Schließen ohne OK (auch mit X) gilt als Abbrechen.
            Main.Change = false;
            InitializeComponent();
            LoadWindow();
        }

        public void LoadWindow()
        {
            //Sets the Language Variables and Object Texts to the Selected Languages
            if (Main.UseToChange)
                this.Text = Main.LanguageFile[26];
            else
                this.Text = Main.LanguageFile[25];
            LabelName.Text = Main.LanguageFile[28];
            LabelNumber.Text = Main.LanguageFile[29];
            ButtonOK.Text = Main.LanguageFile[72];
            ButtonCancel.Text = Main.LanguageFile[35];
            TextBoxName.Text = Main.ContactName;
            TextBoxNumber.Text = Main.ContactNumber;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Main.Change = false;
            this.Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (TextBoxName.Text == "")
            {
                MessageBox.Show(Main.LanguageFile[142], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A name that already exists is refused and the dialog stays open.
            if (!Main.Method.FillInContacts(Main, TextBoxName.Text, TextBoxNumber.Text))
            {
                MessageBox.Show(Main.LanguageFile[71], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Main.Change = true;
            this.Close();
        }
    }
}
