/*
 * Tests the Options dialog and the checks behind it: saving language, country code and an added
 * channel, then reloading them from the configuration; probing each channel on a scripted gateway;
 * rejecting bad addresses and ports; and renaming and deleting channels. A dialog is either
 * handled through OnDialog when a menu handler shows it, or built directly and driven with Click
 * and Call inside Host.Run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMSCenter.Tests
{
    // Job 11: Options, saved to SMS_Center.ini, licence checked again after
    public class OptionsTests
    {
        [Fact]
        public void OptionsAreSavedAndTheLicenceIsCheckedAgain()
        {
            // Every request gets Ready, yet the licence check after OK is expected to fail and
            // report it.
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response("Ready", "Description:Net\r\n") }))
            using (TestHost Host = new TestHost(false, Gateway.Port))
            {
                MainForm Main = Host.Main;
                Host.OnDialog<Options>(d =>
                {
                    // Language list index 1 is stored as Language 2, as the reload below shows,
                    // and switches the main form to the German texts.
                    TestHost.Get<ComboBox>(d, "ComboBoxAvailableLanguages").SelectedIndex = 1;
                    TestHost.Get<TextBox>(d, "TextBoxCountryCode").Text = "43";
                    TestHost.Click(d, "ButtonAddChannel");
                    TestHost.Click(d, "ButtonOK");
                });
                Host.Handler("ToolStripMenuItemOptions_Click");

                // the channel added can be chosen at once
                Assert.Equal("3", Main.Method.ConvertChannelNameToChannelNumber("Channel 3", Main));
                Assert.Equal("Neue SMS", Main.ButtonNewSMS.Text);
                Assert.Equal("Posteingang", Main.TreeView1.Nodes[1].Text);
                // Saving sends a licence request to the gateway; Dongle stays false and the last
                // box reports the failure.
                Assert.Contains(Gateway.Requests, r => r.Contains("DongleRequest:"));
                Assert.False(Main.Dongle);
                Assert.StartsWith("Die Lizenz konnte nicht bestätigt werden.", Host.Boxes.Last());

                // Changing the in-memory values and reloading proves the options came from the
                // saved file: all three return, and the added channel makes three enabled
                // channels.
                Main.Language = 1;
                Main.CountryCode = "49";
                Main.AsChannelEnabled[2] = false;
                Main.Method.LoadConfiguration(Main);
                Assert.Equal(2, Main.Language);
                Assert.Equal("43", Main.CountryCode);
                Assert.True(Main.AsChannelEnabled[2]);
                Assert.Equal(3, Main.AmountOfEnabledChannel);
            }
        }

        [Fact]
        public void CheckAllChannelsListsEachChannel()
        {
            // Requests for channel 2 are answered ChannelNotAvailable, all others Ready with a
            // provider description.
            using (FakeGateway Gateway = new FakeGateway(r => r.Contains("Channel:2")
                ? new[] { FakeGateway.Response("ChannelNotAvailable") }
                : new[] { FakeGateway.Response("Ready", "Description:Net One\r\n") }))
            using (TestHost Host = new TestHost(false, Gateway.Port))
            {
                Host.Main.AsSmsServerMode = 1;
                Options Dialog = new Options(Host.Main);
                Host.Run(() => TestHost.Click(Dialog, "ButtonCheckAllChannel"));
                // One box lists each channel with its status and provider; a channel that is not
                // available gets provider unknown.
                Assert.Equal("Test Result:\r\n\r\nChannel 1: 'available' - Provider: 'Net One'\r\n"
                           + "Channel 2: 'Channel not available' - Provider: 'unknown'\r\n", Host.Boxes.Single());
            }
        }

        [Fact]
        public void AddressAndPortsAreChecked()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Options Dialog = new Options(Main);
                TextBox Address = TestHost.Get<TextBox>(Dialog, "TextBoxAsIpAddress");
                Host.Run(() =>
                {
                    // Of the three clicks only the three-part address produces a box, and the
                    // valid one is taken into AsIpAddress.
                    TestHost.Click(Dialog, "ButtonChangeIP");
                    Address.Text = "1.2.3";
                    TestHost.Click(Dialog, "ButtonChangeIP");
                    Address.Text = "10.0.0.7";
                    TestHost.Click(Dialog, "ButtonChangeIP");
                });
                Assert.Equal(new[] { "This is not a valid IP address." }, Host.Boxes);
                Assert.Equal("10.0.0.7", Main.AsIpAddress);

                foreach (string Port in new[] { "abc", "70000", "2000" })
                {
                    // The event arguments have no public constructor, so reflection builds them
                    // for column 2, row 1 and the typed value.
                    DataGridViewCellValidatingEventArgs e = (DataGridViewCellValidatingEventArgs)typeof(DataGridViewCellValidatingEventArgs)
                        .GetConstructors(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)[0]
                        .Invoke(new object[] { 2, 1, Port });
                    Host.Run(() => TestHost.Call(Dialog, "DataGridViewSmsChannel_CellValidating", null, e));
                    // Letters and out-of-range ports cancel the edit with a box each; 2000 is
                    // accepted and stored for the channel in row 1.
                    Assert.Equal(Port != "2000", e.Cancel);
                }
                Assert.Equal(new[] { "The port must be a number.", "The port must lie between 1 and 65535." }, Host.Boxes.Skip(1));
                Assert.Equal(2000, Main.AsChannelIpPorts[1]);
            }
        }

        [Fact]
        public void DuplicateChannelNameGetsASuffixAndDeleteResetsTheLastChannel()
        {
            using (TestHost Host = new TestHost())
            {
                MainForm Main = Host.Main;
                Options Dialog = new Options(Main);
                Main.ASChannelName[1] = "Channel 1";
                // Giving the channel in row 1 the name of another channel adds the suffix [2] and
                // shows one box.
                Host.Run(() => TestHost.Call(Dialog, "DataGridViewSmsChannel_CellEndEdit", null, new DataGridViewCellEventArgs(1, 1)));
                Assert.Equal("Channel 1 [2]", Main.ASChannelName[1]);
                Assert.Equal("Channelname already exist!", Host.Boxes.Single());

                // The first Delete disables the channel at index 1 and resets its name; the second
                // cannot remove the only channel left, which stays enabled in a one-row grid.
                TestHost.Click(Dialog, "ButtonDeleteChannel");
                Assert.False(Main.AsChannelEnabled[1]);
                Assert.Equal("Channel 2", Main.ASChannelName[1]);
                TestHost.Click(Dialog, "ButtonDeleteChannel");
                Assert.True(Main.AsChannelEnabled[0]);
                Assert.Equal(1, TestHost.Get<DataGridView>(Dialog, "DataGridViewSmsChannel").Rows.Count);
            }
        }
    }
}
