/*
 * Tests the exchange of Communication with FakeGateway, which answers each request with the
 * responses chosen by a function of the request text and records the requests it got. Each case
 * opens a socket to the gateway, runs one send, receive or status request and closes the socket.
 * It then checks the return value, the cause text, the message boxes collected by TestHost and the
 * stores of MainForm.
 */
using System;
using System.Linq;
using Xunit;

namespace SMSCenter.Tests
{
    // The gateway protocol of Communication: the causes of a send, a receive and a status answer
    public class CommunicationTests
    {
        /// <summary>
        /// OpenSock must succeed before SendSms, and CloseSock follows it; SendSms runs inside
        /// Host.Run and its result is passed out through Sent.
        /// </summary>
        static bool Send(TestHost Host, FakeGateway Gateway)
        {
            Communication Comm = new Communication();
            string Cause = "";
            Assert.True(Comm.OpenSock("127.0.0.1", Gateway.Port, Host.Main, ref Cause));
            bool Sent = false;
            Host.Run(() => Sent = Comm.SendSms(Host.Main, "Hallo", "1", "+4930111", ""));
            Comm.CloseSock(Host.Main);
            return Sent;
        }

        /// <summary>
        /// Each gateway cause maps to one box text. Only Successful returns true and stores the
        /// message, and an unknown cause gets the same text as Unsuccessful.
        /// </summary>
        [Theory]
        [InlineData("Successful", true, "Send SMS\r\n\r\nThe SMS has been sent.")]
        [InlineData("SyntaxError", false, "Send SMS\r\n\r\nSyntax Error")]
        [InlineData("ChannelBusy", false, "Send SMS\r\n\r\nThe channel is busy.")]
        [InlineData("ChannelNotAvailable", false, "Send SMS\r\n\r\nThe channel is not available.")]
        [InlineData("ServiceCenterUnknown", false, "Send SMS\r\n\r\nThe service centre is unknown.")]
        [InlineData("Unsuccessful", false, "Send SMS\r\n\r\nThe SMS could not be sent.")]
        [InlineData("UnspecifiedError", false, "Send SMS\r\n\r\nUnspecified error")]
        [InlineData("Whatever", false, "Send SMS\r\n\r\nThe SMS could not be sent.")]
        public void SendCauses(string Cause, bool Sent, string Box)
        {
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response(Cause) }))
            using (TestHost Host = new TestHost(true))
            {
                Assert.Equal(Sent, Send(Host, Gateway));
                Assert.Equal(Box, Host.Boxes.Single());
                // A failed send leaves the first row of SendObjects empty.
                Assert.Equal(Sent ? "Hallo" : null, Host.Main.SendObjects[0, 0]);
            }
        }

        [Fact]
        public void SendAcceptedWaitsForTheFinalAnswer()
        {
            // Accepted is followed by a second response, and that second response decides the
            // result.
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response("Accepted"), FakeGateway.Response("Successful") }))
            using (TestHost Host = new TestHost(true))
            {
                Assert.True(Send(Host, Gateway));
                // After Accepted and then Successful no box is shown, unlike a direct Successful.
                Assert.Empty(Host.Boxes);
                Assert.Equal("+4930111", Host.Main.SendObjects[0, 2]);
            }
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response("Accepted"), FakeGateway.Response("ChannelBusy") }))
            using (TestHost Host = new TestHost(true))
            {
                Assert.False(Send(Host, Gateway));
                Assert.Equal("Send SMS\r\n\r\nThe channel is busy.", Host.Boxes.Single());
            }
        }

        [Fact]
        public void WrongRequestIdOrMissingHeaderIsNoAnswer()
        {
            // This is the same answer but with another request id, so it is not taken as the
            // answer to this request.
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response("Successful").Replace("{id}", "999") }))
            using (TestHost Host = new TestHost(true))
            {
                Assert.False(Send(Host, Gateway));
                // The box texts of the two cases differ only by their number.
                Assert.Equal("Send SMS 3", Host.Boxes.Single());
            }
            // Text without the protocol header is no answer either, and nothing is stored.
            using (FakeGateway Gateway = new FakeGateway(r => new[] { "Hello\r\nCause:Successful\r\n\r\n" }))
            using (TestHost Host = new TestHost(true))
            {
                Assert.False(Send(Host, Gateway));
                Assert.Equal("Send SMS 8", Host.Boxes.Single());
                Assert.Null(Host.Main.SendObjects[0, 0]);
            }
        }

        /// <summary>
        /// The one string serves as the cause of OpenSock and then of ReceiveSms. Received starts
        /// true, so a false result can only come from ReceiveSms.
        /// </summary>
        static bool Receive(TestHost Host, FakeGateway Gateway, bool Automatic, out string Cause)
        {
            Communication Comm = new Communication();
            string Text = "";
            Comm.OpenSock("127.0.0.1", Gateway.Port, Host.Main, ref Text);
            bool Received = true;
            Host.Run(() => Received = Comm.ReceiveSms(Host.Main, "1", ref Text, Automatic));
            Comm.CloseSock(Host.Main);
            Cause = Text;
            return Received;
        }

        /// <summary>
        /// These causes return false and give a cause text, but show no box.
        /// </summary>
        [Theory]
        [InlineData("NoMessageAvailable", "No new messages")]
        [InlineData("ChannelNotAvailable", "Channel not available")]
        public void ReceiveCausesAreReportedQuietly(string Answer, string Cause)
        {
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response(Answer) }))
            using (TestHost Host = new TestHost(true))
            {
                string Text;
                bool Received = Receive(Host, Gateway, false, out Text);
                Assert.False(Received);
                Assert.Equal(Cause, Text);
                Assert.Empty(Host.Boxes);
            }
        }

        [Fact]
        public void ReceivedMessageIsKeptOnlyAfterItsAcknowledgement()
        {
            // The acknowledgement request gets Unsuccessful; every other request gets Accepted and
            // then a received message.
            using (FakeGateway Gateway = new FakeGateway(r => r.Contains("ReceivedMessageAck")
                ? new[] { FakeGateway.Response("Unsuccessful") }
                : new[] { FakeGateway.Response("Accepted"), FakeGateway.Response("ReceivedMessage", "From:+4930\r\nMessage:Gr" + (char)126 + (char)30 + "e\r\n") }))
            using (TestHost Host = new TestHost(true))
            {
                string Text;
                bool Received = Receive(Host, Gateway, true, out Text);
                // the message is in the inbox, but the refused acknowledgement counts as a failure
                Assert.False(Received);
                // The stored text is the converted form of what the gateway sent.
                Assert.Equal("Grüße", Host.Main.ReceivedObjects[0, 2]);
                Assert.Empty(Host.Boxes);
                // The acknowledgement carries the request id that MainForm holds after the
                // exchange.
                Assert.Contains(Gateway.Requests, r => r.StartsWith("AS55XMessageExchangeV1.0 ReceivedMessageAck\r\nRequestId:" + Host.Main.RequestID));
            }
        }

        [Fact]
        public void StatusGivesTheProviderAndNeverTheLicenceWithoutAValidResponse()
        {
            // Requests for channel 2 get ChannelNotAvailable; all others get Ready with a provider
            // description and a licence answer.
            using (FakeGateway Gateway = new FakeGateway(r => r.Contains("Channel:2")
                ? new[] { FakeGateway.Response("ChannelNotAvailable") }
                : new[] { FakeGateway.Response("Ready", "Description:Net One\r\nDongleResponse:0123456789abcdef\r\n") }))
            using (TestHost Host = new TestHost())
            {
                Host.Main.AsSmsServerMode = 1;
                Communication Comm = new Communication();
                string Provider = "", Cause = "";
                bool Licence = false;
                Comm.OpenSock("127.0.0.1", Gateway.Port, Host.Main, ref Cause);
                // The provider comes from Description, while the licence stays false for this
                // response.
                Assert.True(Comm.RequestStatus(Host.Main, 1, ref Provider, true, ref Licence, ref Cause));
                Assert.Equal("Net One", Provider);
                Assert.False(Licence);
                // With the licence flag set, the request ends in a DongleRequest of 40 characters.
                Assert.Matches("DongleRequest:[0-9a-e]{40}$", Gateway.Requests[0]);
                // Without the flag, channel 2 returns false with the cause text of
                // ChannelNotAvailable.
                Assert.False(Comm.RequestStatus(Host.Main, 2, ref Provider, false, ref Licence, ref Cause));
                Assert.Equal("Channel not available", Cause);
            }
        }

        [Fact]
        public void LicenceDialogRefusesWithTheGatewayStandIn()
        {
            using (FakeGateway Gateway = new FakeGateway(r => new[] { FakeGateway.Response("Ready", "Description:Net\r\n") }))
            using (TestHost Host = new TestHost(true, Gateway.Port))
            {
                // The timer tick runs the licence check inside Host.Run; the trace line checked
                // below matches the one License_Shown writes for a refused check.
                Host.Run(() => TestHost.Call(Host.Main, "TimerLicense_Tick", null, EventArgs.Empty));
                Assert.False(Host.Main.Dongle);
                Assert.StartsWith("The licence could not be confirmed.", Host.Boxes.Single());
                Assert.Contains("Check License: not confirmed", System.IO.File.ReadAllText(Host.File("Trace.txt")));
            }
        }
    }
}
