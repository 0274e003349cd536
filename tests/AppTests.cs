/*
 * Drives the main window end to end through TestHost: exported stores and configuration imported
 * into a second window, printing, the mailto link, minimizing to the tray, the info box, saving on
 * exit and the trimming of the trace file. Tests set FileName or Answer before calling a handler
 * by name, then check the stores, the files written or the message texts collected in Boxes. Each
 * test builds its own host inside using, so no data carries over between tests.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SMSCenter.Tests
{
    // Jobs 12 to 18: export and import, print, SMS to e-mail, tray, info box, exit, trace
    public class AppTests
    {
        [Fact]
        public void ExportedStoresAreImportedAsMergeOrReplace()
        {
            // A new folder for each run keeps files from earlier runs out of the imports.
            string Folder = Path.Combine(Path.GetTempPath(), "smsc-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            using (TestHost From = new TestHost())
            {
                Methodes Method = From.Main.Method;
                Method.FillInContacts(From.Main, "Anna", "0301");
                Method.FillInDrafts(From.Main, "0302", "Entwurf ä");
                Method.FillInSendObjects(From.Main, "02.02.2026 09:00:00", "Gesendet", "1", "+4930111", "");
                Method.FillInReceivedObjects(From.Main, "03.02.2026 10:00:00", "+4917100002", "Empfangen", "2");
                // The file stem names the handler: Phonebook.scp calls
                // ToolStripMenuItemExportPhonebook_Click, and the same stem later picks the import
                // handler.
                foreach (string Store in new[] { "Phonebook.scp", "Drafts.scd", "SendObjects.scs", "ReceivedObjects.scr" })
                {
                    From.FileName = Path.Combine(Folder, Store);
                    From.Handler("ToolStripMenuItemExport" + Path.GetFileNameWithoutExtension(Store) + "_Click");
                }
            }
            using (TestHost To = new TestHost())
            {
                MainForm Main = To.Main;
                // Entries already in the second window show whether an import merges or replaces.
                Main.Method.FillInContacts(Main, "Berta", "0401");
                Main.Method.FillInReceivedObjects(Main, "04.02.2026 10:00:00", "+4917100003", "Alt", "1");
                To.Answer = DialogResult.No;   // merge
                To.FileName = Path.Combine(Folder, "Phonebook.scp");
                To.Handler("ToolStripMenuItemImportPhonebook_Click");
                To.FileName = Path.Combine(Folder, "Drafts.scd");
                To.Handler("ToolStripMenuItemImportDrafts_Click");
                To.FileName = Path.Combine(Folder, "SendObjects.scs");
                To.Handler("ToolStripMenuItemImportSendObjects_Click");
                To.Answer = DialogResult.Yes;  // replace
                To.FileName = Path.Combine(Folder, "ReceivedObjects.scr");
                To.Handler("ToolStripMenuItemImportReceivedObjects_Click");

                // Merging keeps the existing contact first and appends the imported one after it.
                Assert.Equal(new[] { "Berta", "Anna" }, new[] { Main.Contacts[0, 0], Main.Contacts[1, 0] });
                Assert.Equal("Entwurf ä", Main.Drafts[0, 1]);
                Assert.Equal("Gesendet", Main.SendObjects[0, 0]);
                Assert.Equal("Empfangen", Main.ReceivedObjects[0, 2]);
                // Replacing has removed the old message from the first five rows, where the
                // imported one now stands.
                Assert.DoesNotContain("Alt", Enumerable.Range(0, 5).Select(i => Main.ReceivedObjects[i, 2]));

                // a wrong file type is refused
                To.FileName = Path.Combine(Folder, "Drafts.scd");
                // A drafts file given to the received-messages import is refused with a message
                // instead of being read.
                To.Handler("ToolStripMenuItemImportReceivedObjects_Click");
                Assert.Equal("This file type cannot be imported.", To.Boxes.Last());
            }
        }

        [Fact]
        public void ConfigurationIsExportedAndImported()
        {
            string File1 = Path.Combine(Path.GetTempPath(), "smsc-" + Guid.NewGuid().ToString("N") + ".scc");
            // Every request gets Ready, so the gateway contact that the import makes, seen in the
            // DongleRequest check below, gets an answer.
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response("Ready") }))
            {
                using (TestHost From = new TestHost(false, Gateway.Port))
                {
                    From.Main.Language = 2;
                    // Saving first is what puts Language 2 into the configuration before it is
                    // exported.
                    From.Main.Method.SaveConfiguration(From.Main);
                    From.FileName = File1;
                    From.Handler("ToolStripMenuItemConfigExport_Click");
                }
                using (TestHost To = new TestHost(false, Gateway.Port))
                {
                    To.FileName = File1;
                    To.Handler("ToolStripMenuItemConfigImport_Click");
                    Assert.Equal(2, To.Main.Language);
                    // Importing also reapplies the language, so the button shows the caption of
                    // language 2.
                    Assert.Equal("Neue SMS", To.Main.ButtonNewSMS.Text);
                    Assert.Contains(Gateway.Requests, r => r.Contains("DongleRequest:"));
                }
            }
        }

        [Fact]
        public void PrintedPageHoldsHeaderSenderAndText()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Main.Method.FillInContacts(Main, "Anna", "+4917100001");
                Main.Method.FillInReceivedObjects(Main, "01.02.2026 10:00:00", "+4917100001", "Hallo Welt", "1");
                Host.Open("Inbox");
                Host.Select(0);
                string Printed = null;
                // StandardPrintController prints without a progress dialog; the BeginPrint handler
                // records title and text and then cancels, so no page is printed.
                Main.PrintDocument.PrintController = new StandardPrintController();
                Main.PrintDocument.BeginPrint += (s, e) => { Printed = Main.PrintFileName + "|" + Main.PrintText; e.Cancel = true; };
                Host.ContextMenu("Print");
                // The sender line shows the contact name because the number matches a stored
                // contact.
                Assert.Equal("SMS Center - Received SMS|\r\nSender: Anna <+4917100001>\r\n\r\nReceived: 01.02.2026 10:00:00\r\n\r\n---\r\n\r\nHallo Welt", Printed);

                // the page handler draws the text and takes it off
                using (Bitmap Page = new Bitmap(850, 1100))
                using (Graphics G = Graphics.FromImage(Page))
                {
                    // A bitmap serves as the page: a margin area of 650 by 900 at offset 100
                    // inside an 850 by 1100 page.
                    PrintPageEventArgs e = new PrintPageEventArgs(G, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    TestHost.Call(Main, "printDocument1_PrintPage", Main.PrintDocument, e);
                    // The short text fits on one page, so no further page is asked for and
                    // PageNumber counts one.
                    Assert.False(e.HasMorePages);
                    Assert.Equal(1, Main.PageNumber);
                }
            }
        }

        [Fact]
        public void SmsToMailHandsAMailtoLinkToTheMailClient()
        {
            using (TestHost Host = new TestHost())
            {
                string Folder = Path.Combine(Path.GetTempPath(), "smsc-mail-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Folder);
                string Links = Path.Combine(Folder, "links.txt");
                string Client = Path.Combine(Folder, "mail-client.sh");
                // The script appends its first argument to links.txt, so the link that is handed
                // over can be read back.
                File.WriteAllText(Client, "#!/bin/sh\necho \"$1\" >> '" + Links + "'\n");
                Process.Start("chmod", "+x '" + Client + "'").WaitForExit();
                Environment.SetEnvironmentVariable("BROWSER", Client);

                MainForm Main = Host.Main;
                Main.Method.FillInReceivedObjects(Main, "01.02.2026 10:00:00", "+4917100001", "Hallo Welt", "1");
                Host.Open("Inbox");
                Host.Select(0);
                Host.ContextMenu("SMS to e-mail");
                // The client runs as its own process, so the test waits up to 50 times 100 ms,
                // five seconds, for the file.
                for (int i = 0; i < 50 && !File.Exists(Links); i++)
                    Thread.Sleep(100);
                string Link = File.ReadAllText(Links);
                // Spaces appear as %20 and line breaks as %0a; the closing \n comes from echo.
                Assert.Equal("mailto: ?subject=SMS%20Center%20-%20Received%20SMS%20from:%20+4917100001"
                           + "&body=SMS%20Center%20-%20Received%20SMS%0aSender:%20+4917100001%0aReceived:%2001.02.2026%2010:00:00%0a%0a---%0a%0aHallo%20Welt\n", Link);
            }
        }

        /// <summary>
        /// Shows the form, asks for the minimized state and pumps events for at most 40 times 50
        /// ms, two seconds, until the form is hidden.
        /// </summary>
        static void Minimize(MainForm Main)
        {
            Main.Show();
            Main.WindowState = FormWindowState.Minimized;
            // the window manager iconifies the window, then Resize hides it
            for (int i = 0; i < 40 && Main.Visible; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void MinimizeGoesToTheTrayAndDoubleClickBringsItBack()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Minimize(Main);
                Assert.False(Main.Visible);
                // NotifyIconTray is reached through the type, so the tray icon is shared by all
                // MainForm instances.
                Assert.True(MainForm.NotifyIconTray.Visible);
                Assert.Equal(1, Main.TrayIcon);

                // A new message while the window is in the tray switches TrayIcon from 1 to 0 and
                // sets the tooltip.
                Main.ShowNewMessageInSystemTray();
                Assert.Equal(0, Main.TrayIcon);
                Assert.Equal("SMS Center\r\nNew SMS received", MainForm.NotifyIconTray.Text);

                TestHost.Call(Main, "NotifyIconTray_DoubleClick", null, EventArgs.Empty);
                Assert.True(Main.Visible);
                Assert.Equal(FormWindowState.Normal, Main.WindowState);
                // Restoring the window hides the tray icon again.
                Assert.False(MainForm.NotifyIconTray.Visible);
            }
        }

        [Fact]
        public void InfoBoxNamesTheVersion()
        {
            using (TestHost Host = new TestHost())
            {
                Host.Handler("ToolStripMenuItemInfo_Click");
                // Single also proves that only one box was shown.
                Assert.StartsWith("SMS Center Version: ", Host.Boxes.Single());
            }
        }

        [Fact]
        public void ClosingSavesWhatWasChangedInMemory()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                // Written straight into the array, this contact can reach Contacts.txt only
                // through the saving done on exit.
                Main.Contacts[0, 0] = "Nur im Speicher";
                Main.Contacts[0, 1] = "0301";
                // saved once before (as Options does), then moved
                Main.Method.SaveConfiguration(Main);
                Main.Location = new Point(123, 45);
                Host.Run(() => new Stop(Main).ShowDialog());

                Assert.Contains("Nur im Speicher", File.ReadAllText(Host.File("Contacts.txt"), Encoding.Default));
                // Resetting to 0 means the 123 read back can only come from the saved file, so
                // saving took the moved window location.
                Main.X_Position = 0;
                Main.Method.LoadConfiguration(Main);
                Assert.Equal(123, Main.X_Position);
                Assert.Contains("Save all Data: OK", File.ReadAllText(Host.File("Trace.txt")));
            }
        }

        [Fact]
        public void ClosingWithUnsentOutboxAsksFirst()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                // One unsent message in the outbox makes exiting ask first.
                Main.Method.FillInOutbox(Main, "Offen", "1", "0301", "");
                Minimize(Main);
                // Answering No cancels the exit.
                Host.Answer = DialogResult.No;
                Host.Handler("TrayToolStripMenuItemExitSmsCenter_Click");
                Assert.Equal("There are unsent messages in the outbox.\r\n\r\nExit anyway?", Host.Boxes.Single());
                // still reachable from its tray icon
                Assert.False(Main.IsDisposed);
                Assert.True(MainForm.NotifyIconTray.Visible);
            }
        }

        [Fact]
        public void TraceIsKeptToItsLast500Lines()
        {
            using (TestHost Host = new TestHost(Prepare: Folder =>
                File.WriteAllLines(Path.Combine(Folder, "Trace.txt"), Enumerable.Range(0, 620).Select(i => "line " + i))))
            {
                string[] Trace = File.ReadAllLines(Host.File("Trace.txt"));
                Assert.Equal("SMS Center Trace", Trace[0]);
                Assert.Equal("line 120", Trace[3]);
                Assert.Equal("line 619", Trace[502]);
                Assert.EndsWith("***** Start Program *****", Trace[503]);
            }
        }
    }
}
