/*
 * Lets the user pick a contact from the main form's contact table and hands the chosen number back
 * by writing it into MainForm.SmsNumber. The list is built once during construction; OK matches
 * the combo text against the same "name - number" format, and Cancel closes without touching the
 * number.
 */
using System;
using System.Windows.Forms;

namespace SMSCenter
{
    public partial class AddRecipiant : Form
    {
        MainForm Main;
        NewSms nSms;

        public AddRecipiant(MainForm X, NewSms Y)
        {
            Main = X;
            nSms = Y;

            InitializeComponent();
            LoadWindow();
        }

        public void LoadWindow()
        {
            //Sets the Language Variables and Object Texts to the Selected Languages
            this.Text = Main.LanguageFile[91];

            // Contacts is read as a two-column table, so Length / 2 is the row count; e.g. a 50×2
            // array gives 50 rows. Blank names become null in the shared table itself, and those
            // rows are skipped.
            for (int a = 0; a < Main.Contacts.Length / 2; a++)
            {
                if (Main.Contacts[a, 0] == "")
                    Main.Contacts[a, 0] = null;
                if (Main.Contacts[a, 0] != null)
                    ComboBoxRecipiants.Items.Add(Main.Contacts[a, 0] + " - " + Main.Contacts[a, 1]);
            }

            ButtonOK.Text = Main.LanguageFile[72];
            ButtonCancel.Text = Main.LanguageFile[35];
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            ComboBoxRecipiants.Items.Clear();
            this.Close();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            for (int a = 0; a < Main.Contacts.Length / 2; a++)
            {
                // The text must equal a built entry exactly, so text that matches no row leaves
                // SmsNumber as it was; the first matching row wins.
                if (ComboBoxRecipiants.Text == Main.Contacts[a, 0] + " - " + Main.Contacts[a, 1])
                {
                    Main.SmsNumber = Main.Contacts[a, 1];
                    break;
                }
            }

            ComboBoxRecipiants.Items.Clear();
            this.Close();
        }
    }
}
