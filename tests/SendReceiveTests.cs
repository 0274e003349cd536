/*
 * Drives the real main form through a TestHost against a FakeGateway on a local port, and checks
 * sending, outbox queuing, receiving and the licence gate. The checks use the requests the gateway
 * recorded, the form's SendObjects, Outbox and ReceivedObjects arrays, the folder tree captions
 * and the box texts that Run answered. Each test builds its own gateway and host in using blocks,
 * so the form is disposed when the test ends. A gateway is a function from request text to the
 * responses it answers with, and Successful and OneMessage are the shared ones. A dialog's action
 * must be registered with OnDialog before the Run that opens it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMSCenter.Tests
{
    // Jobs 3, 4, 6 and 7: compose and send, manual-send mode, receive, send the outbox
    public class SendReceiveTests
    {
        /// <summary>
        /// Answers every request with a single Successful response, whatever the request says; the
        /// Request argument is never read.
        /// </summary>
        static string[] Successful(string Request)
        {
            return new[] { FakeGateway.Response("Successful") };
        }

        // A gateway with one message waiting on the first GetMessage
        static Func<string, string[]> OneMessage()
        {
            // Delivered is captured by the returned lambda, so each call to OneMessage makes a
            // gateway with its own single message; one gateway shared between two tests would give
            // the second test nothing to fetch.
            bool Delivered = false;
            return Request =>
            {
                // Only the first GetMessage gets Accepted followed by the message, with the sender
                // and the text as From and Message lines.
                if (Request.Contains(" GetMessage") && !Delivered)
                {
                    Delivered = true;
                    return new[] { FakeGateway.Response("Accepted"),
                                   FakeGateway.Response("ReceivedMessage", "From:+4917100001\r\nMessage:Hallo Welt\r\n") };
                }
                // Every later GetMessage reports NoMessageAvailable, so a second fetch finds the
                // box empty.
                if (Request.Contains(" GetMessage"))
                    return new[] { FakeGateway.Response("NoMessageAvailable") };
                // Any other request, such as the acknowledgement or a send, succeeds.
                return new[] { FakeGateway.Response("Successful") };
            };
        }

        /// <summary>
        /// The action runs only when Run's timer finds an open NewSms dialog, so it fills the
        /// recipient and the text and presses Send from inside the dialog's modal loop.
        /// </summary>
        static void Compose(TestHost Host, string Recipient, string Text)
        {
            Host.OnDialog<NewSms>(d =>
            {
                TestHost.Get<TextBox>(d, "TextBoxRecipient").Text = Recipient;
                TestHost.Get<TextBox>(d, "TextBoxSmsText").Text = Text;
                TestHost.Click(d, "ButtonSendSms");
            });
        }

        [Fact]
        public void NewSmsIsSentAndKeptInSentItems()
        {
            using (FakeGateway Gateway = new FakeGateway(Successful))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                Compose(Host, "01711234567", "Hallo");
                // The button handler is invoked by reflection with a null sender, as a click
                // would, inside Run so the dialog and the confirmation box get answered.
                Host.Run(() => TestHost.Call(Host.Main, "ButtonNewSMS_Click", null, EventArgs.Empty));

                // The recipient typed as 01711234567 is expected on the wire as To:+491711234567,
                // with its leading 0 replaced by +49.
                Assert.Contains(Gateway.Requests, r => r.Contains(" SendMessage") && r.Contains("To:+491711234567") && r.Contains("Message:Hallo"));
                // SendObjects column 0 holds the text and column 2 the normalised number, and a
                // sent message leaves Outbox row 0 empty.
                Assert.Equal("Hallo", Host.Main.SendObjects[0, 0]);
                Assert.Equal("+491711234567", Host.Main.SendObjects[0, 2]);
                Assert.Contains("Send SMS\r\n\r\nThe SMS has been sent.", Host.Boxes);
                Assert.Null(Host.Main.Outbox[0, 0]);
            }
        }

        [Fact]
        public void RefusedSendGoesToTheOutbox()
        {
            // A gateway that refuses every request.
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response("Unsuccessful") }))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                // Two recipients separated by a semicolon are sent one by one, so two SendMessage
                // requests are expected, and each refused one gets its own outbox row in the given
                // order.
                Compose(Host, "+4930123;+4930456", "Zwei");
                Host.Run(() => Host.Main.Method.NewSms(Host.Main));

                Assert.Equal(2, Gateway.Requests.Count(r => r.Contains(" SendMessage")));
                Assert.Equal(new[] { "+4930123", "+4930456" }, new[] { Host.Main.Outbox[0, 2], Host.Main.Outbox[1, 2] });
                // Tree node 2 is the outbox, and its caption carries the count of queued messages,
                // here 2.
                Assert.Equal("Outbox (2)", Host.Main.TreeView1.Nodes[2].Text);
                Assert.Null(Host.Main.SendObjects[0, 0]);
            }
        }

        [Fact]
        public void AutomaticChannelIsFiledAsTheChannelSentOn()
        {
            using (FakeGateway Gateway = new FakeGateway(Successful))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                // the round robin picks channel 2 first; channel 1's port is closed
                Host.Main.AsChannelIpPorts[0] = 1;
                // The send has to connect before it can use a channel, so only channel 2, on the
                // gateway's port, can take the message.
                Compose(Host, "0301", "Auto");
                Host.Run(() => Host.Main.Method.NewSms(Host.Main));

                // Exactly one SendMessage reaches the gateway, and the sent item records Channel 2
                // in column 1 rather than the automatic choice.
                Assert.Single(Gateway.Requests, r => r.Contains(" SendMessage"));
                Assert.Equal("Channel 2", Host.Main.SendObjects[0, 1]);
            }
        }

        [Fact]
        public void WithoutLicenceNothingIsSent()
        {
            using (FakeGateway Gateway = new FakeGateway(Successful))
            using (TestHost Host = new TestHost(false, Gateway.Port))
            {
                // Cancel is clicked after Send so that the dialog closes and NewSms returns even
                // when the send is refused.
                Host.OnDialog<NewSms>(d =>
                {
                    TestHost.Get<TextBox>(d, "TextBoxRecipient").Text = "0171";
                    TestHost.Get<TextBox>(d, "TextBoxSmsText").Text = "Hallo";
                    TestHost.Click(d, "ButtonSendSms");
                    TestHost.Click(d, "ButtonCancel");
                });
                Host.Run(() => Host.Main.Method.NewSms(Host.Main));

                Assert.Empty(Gateway.Requests);
                // Exactly one box is expected, the licence message; Single throws when there are
                // none or several.
                Assert.StartsWith("The licence could not be confirmed.", Host.Boxes.Single());
                Assert.Null(Host.Main.Outbox[0, 0]);

                // "Send all" keeps the outbox
                Host.Main.Method.FillInOutbox(Host.Main, "Eins", "1", "+4930111", "");
                // Handler runs the menu handler inside Run, so any box it shows is answered.
                Host.Handler("ToolStripMenuItemAllSend_Click");
                Assert.Equal("Eins", Host.Main.Outbox[0, 0]);
                Assert.Null(Host.Main.SendObjects[0, 0]);
            }
        }

        [Fact]
        public void ManualSendModeQueuesInTheOutbox()
        {
            using (FakeGateway Gateway = new FakeGateway(Successful))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                // With ManuallySend set, NewSms is expected to skip the gateway and queue the
                // message instead.
                Host.Main.ManuallySend = true;
                Compose(Host, "01711234567", "Später");
                Host.Run(() => Host.Main.Method.NewSms(Host.Main));

                Assert.Empty(Gateway.Requests);
                Assert.Equal("Später", Host.Main.Outbox[0, 0]);
                Assert.Equal("+491711234567", Host.Main.Outbox[0, 2]);
                Assert.Contains("The SMS has been put in the outbox.", Host.Boxes);
                // The queue is also expected on disk as Outbox.txt in the host's data folder.
                Assert.True(File.Exists(Host.File("Outbox.txt")));
            }
        }

        [Fact]
        public void ReceiveAllFetchesAndAcknowledges()
        {
            using (FakeGateway Gateway = new FakeGateway(OneMessage()))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                Host.Run(() => TestHost.Call(Host.Main, "ToolStripMenuItemAllReceive_Click", null, EventArgs.Empty));

                // ReceivedObjects column 1 holds the sender and column 2 the text, parsed from the
                // From and Message lines of OneMessage's reply.
                Assert.Equal("+4917100001", Host.Main.ReceivedObjects[0, 1]);
                Assert.Equal("Hallo Welt", Host.Main.ReceivedObjects[0, 2]);
                Assert.True(Host.Main.NewMessageReceived);
                // The fetched message must be acknowledged back to the gateway.
                Assert.Contains(Gateway.Requests, r => r.Contains(" ReceivedMessageAck"));
                Assert.Equal("Inbox (1)", Host.Main.TreeView1.Nodes[1].Text);
                // The current grid, the inbox view at start-up, shows exactly the one fetched
                // message.
                Assert.Equal(1, Host.Main.DataGridView1.Rows.Count);
            }
        }

        [Fact]
        public void NewMessagePlaysTheTone()
        {
            // A fresh folder holds an ALSA configuration whose default PCM writes raw samples to
            // played.raw through a null slave, so the tone can be checked without a sound card.
            string Folder = Path.Combine(Path.GetTempPath(), "smsc-sound-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string Played = Path.Combine(Folder, "played.raw");
            File.WriteAllText(Path.Combine(Folder, "asound.conf"),
                "pcm.null { type null }\npcm.!default { type file; slave.pcm \"null\"; file \"" + Played + "\"; format \"raw\" }\n");
            // ALSA_CONFIG_PATH points the sound library at that configuration, and it is set
            // before the host is built.
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Path.Combine(Folder, "asound.conf"));
            using (FakeGateway Gateway = new FakeGateway(OneMessage()))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                Host.Main.PlayTone = true;
                Host.Handler("ToolStripMenuItemAllReceive_Click");
                // what the device got is the start of the tone's samples
                byte[] Samples = File.ReadAllBytes(Played);
                Assert.NotEmpty(Samples);
                // The first 44 bytes of the WAV file, the size of a canonical RIFF header, are
                // skipped, and only as many sample bytes as were played are compared, because the
                // device may have received only the start of the tone.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Host.Main.ProgramPath, "NewMessage.wav")).Skip(44).Take(Samples.Length), Samples);
            }
        }

        [Fact]
        public void ReceiveOneChannelAsksOnlyThatChannel()
        {
            using (FakeGateway Gateway = new FakeGateway(OneMessage()))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                Host.Main.AsSmsServerMode = 1;
                Host.Run(() => TestHost.Call(Host.Main, "ToolStripMenuItemChannelReceive2_Click", null, EventArgs.Empty));

                // Every GetMessage request must name channel 2, and the received item records the
                // channel as the string 2 in column 3.
                Assert.All(Gateway.Requests.Where(r => r.Contains(" GetMessage")), r => Assert.Contains("Channel:2\r\n", r));
                Assert.Equal("2", Host.Main.ReceivedObjects[0, 3]);
                Assert.Contains("A new SMS has been received.", Host.Boxes);
            }
        }

        [Fact]
        public void TimerReceiveRunsOnlyBehindTheLicence()
        {
            using (FakeGateway Gateway = new FakeGateway(OneMessage()))
            using (TestHost Host = new TestHost(false, Gateway.Port))
            {
                // Without the licence the timer tick must not reach the gateway at all.
                Host.Run(() => TestHost.Call(Host.Main, "TimerReceive_Tick", null, EventArgs.Empty));
                Assert.Empty(Gateway.Requests);

                // With Dongle true the tick fetches the message, and unlike the menu receive it
                // opens no box.
                Host.Main.Dongle = true;
                Host.Run(() => TestHost.Call(Host.Main, "TimerReceive_Tick", null, EventArgs.Empty));
                Assert.Equal("Hallo Welt", Host.Main.ReceivedObjects[0, 2]);
                Assert.Empty(Host.Boxes);
            }
        }

        [Fact]
        public void SendAllEmptiesTheOutbox()
        {
            using (FakeGateway Gateway = new FakeGateway(Successful))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                // Two queued messages fill outbox rows 0 and 1.
                Host.Main.Method.FillInOutbox(Host.Main, "Eins", "1", "+4930111", "");
                Host.Main.Method.FillInOutbox(Host.Main, "Zwei", "2", "+4930222", "");
                Host.Run(() => TestHost.Call(Host.Main, "ToolStripMenuItemAllSend_Click", null, EventArgs.Empty));

                Assert.Null(Host.Main.Outbox[0, 0]);
                Assert.Null(Host.Main.Outbox[1, 0]);
                // Send all moves them to the sent items in queue order, and the outbox caption
                // loses its count.
                Assert.Equal(new[] { "Eins", "Zwei" }, new[] { Host.Main.SendObjects[0, 0], Host.Main.SendObjects[1, 0] });
                Assert.Equal("Outbox", Host.Main.TreeView1.Nodes[2].Text);
                // written at once, so an import answered Yes does not bring them back
                Assert.DoesNotContain("Eins", File.ReadAllText(Host.File("Outbox.txt"), System.Text.Encoding.Default));
            }
        }

        [Fact]
        public void ChannelGroupsLicenceRetryAndReceiveTimerAfterAFailedConnection()
        {
            // No gateway port is given, so every channel points at port 1 and the single-channel
            // send and receive below fail to connect.
            using (TestHost Host = new TestHost(true))
            {
                MainForm Main = Host.Main;
                // the Send/Receive groups are channels 1-10, 11-20 and 21-30
                for (int i = 0; i < 30; i++)
                {
                    // Only channels 1 to 10 are enabled, so the second group's menu entry is
                    // expected to be hidden.
                    Main.AsChannelEnabled[i] = i < 10;
                }
                Main.Method.InitMenuBar(Main);
                Assert.False(Main.ToolStripMenuItemSingleChannel2.Available);
                // Enabling channel 30 alone makes the third group, channels 21 to 30, available,
                // but only after InitMenuBar rebuilds the menu.
                Main.AsChannelEnabled[29] = true;
                Main.Method.InitMenuBar(Main);
                Assert.True(Main.ToolStripMenuItemSingleChannel3.Available);

                // a failed single-channel receive or send leaves automatic receive on
                Main.AutomaticReceive = 5;
                Host.Handler("ToolStripMenuItemChannelReceive1_Click");
                Assert.True(Main.TimerReceive.Enabled);
                // The timer is stopped after each check, so the next check proves that the handler
                // started it again.
                Main.TimerReceive.Stop();
                Host.Handler("ToolStripMenuItemChannelSend1_Click");
                Assert.True(Main.TimerReceive.Enabled);
                Main.TimerReceive.Stop();

                // "Try again?" answered Yes tries again, until No
                int Before = Host.Boxes.Count;
                // Boxes are answered Yes until the No timer sees that a new box has been recorded
                // and switches the answer, so CheckDongle retries at least once before giving up
                // and returning false.
                Host.Answer = DialogResult.Yes;
                // This is the Windows Forms timer, which ticks on the UI thread while
                // CheckDongle's boxes run their modal loops.
                Timer No = new Timer { Interval = 20 };
                No.Tick += (s, e) => { if (Host.Boxes.Count > Before) Host.Answer = DialogResult.No; };
                No.Start();
                Host.Run(() => Assert.False(Main.Method.CheckDongle(Main)));
                No.Dispose();
                Assert.True(Host.Boxes.Count - Before >= 2);
                Assert.All(Host.Boxes.Skip(Before), b => Assert.EndsWith("Try again?", b));
            }
        }

        [Fact]
        public void SendAndReceiveAllDoesBoth()
        {
            using (FakeGateway Gateway = new FakeGateway(OneMessage()))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                Host.Main.Method.FillInOutbox(Host.Main, "Eins", "1", "+4930111", "");
                // The combined handler is expected to send the queued Eins and fetch OneMessage's
                // message in one run.
                Host.Run(() => TestHost.Call(Host.Main, "ToolStripMenuItemAllSendAndReceive_Click", null, EventArgs.Empty));

                Assert.Equal("Hallo Welt", Host.Main.ReceivedObjects[0, 2]);
                Assert.Equal("Eins", Host.Main.SendObjects[0, 0]);
                Assert.Null(Host.Main.Outbox[0, 0]);
            }
        }
    }
}
