/*
 * Starts the main form against a fresh data folder and checks what start-up produces. This covers
 * the gateway address from the written ini, the six folder nodes in order, the inbox as the
 * current view and the window caption, the trace lines for the start and the language file, and
 * the defaults used where the ini has no entry.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace SMSCenter.Tests
{
    public class StartTests
    {
        // Job 1: config, language file, trace, folder tree and the inbox view
        [Fact]
        public void StartShowsTreeInboxAndWritesTrace()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Assert.Equal("127.0.0.1", Main.AsIpAddress);
                Assert.Equal(new[] { "Drafts", "Inbox", "Outbox", "Sent items", "Contacts", "Trash" },
                             new[] { 0, 1, 2, 3, 4, 5 }.Select(i => Main.TreeView1.Nodes[i].Text));
                // View number 2 is the inbox, which matches the window caption.
                Assert.Equal(2, Main.CurrentDataGridView);
                Assert.Equal("SMS Center - Inbox", Main.Text);
                string Trace = File.ReadAllText(Host.File("Trace.txt"));
                Assert.Contains("***** Start Program *****", Trace);
                Assert.Contains("Load LanguageFile: OK", Trace);
                Assert.Equal("", Main.SmsText);
                // defaults where SMS_Center.ini has no entry: receive every 5 minutes, channels 1 and 2
                Assert.Equal(5, Main.AutomaticReceive);
                Assert.Equal("2", Main.Method.ConvertChannelNameToChannelNumber("Channel 2", Main));
            }
        }
    }
}
