/*
 * Implements the client side of a line-based text protocol over one TCP socket, used to send and
 * fetch short messages and to query channel status. OpenSock connects and stores the socket;
 * SendSms, ReceiveSms and RequestStatus each build a request that starts with
 * "AS55XMessageExchangeV1.0", send it and read replies on that socket; CloseSock closes it. Every
 * request carries Main.RequestID, raised by one just before sending, and a reply is accepted only
 * if its RequestId field begins with that number. CheckResponseCause turns the reply's Cause field
 * into a small integer that the request methods switch on, and a provisional "Accepted" reply
 * makes them read one more reply. OpenSock must succeed before the other methods can exchange
 * anything.
 */
namespace SMSCenter
{
    using System;
    using System.Text;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;

    /// <summary>
    /// Holds a single socket in Sock, so all requests share one connection and each method reads
    /// its replies in the order the server sends them.
    /// </summary>
    class Communication
    {
        /// <summary>
        /// Replaced by every OpenSock call and null before the first one; a null or closed socket
        /// makes Send or Receive throw inside the request methods' try blocks, which sends them
        /// down their error paths.
        /// </summary>
        Socket Sock;

        /// <summary>
        /// Returns true once the TCP connection is up; on any failure it puts the text from
        /// Main.LanguageFile[78] into Cause and returns false, leaving Cause untouched on success.
        /// </summary>
        public bool OpenSock(string IP, int Port, MainForm Main, ref string Cause)
        {
            Methodes m = new Methodes();

            //Create communication Socket
            Sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Timeouts are in milliseconds and apply to later Send and Receive calls: a Receive
            // waits at most 35 seconds and a Send at most 1 second, after which a SocketException
            // reaches the callers' catch blocks.
            Sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 35000);
            Sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);

            // IPAddress.Parse runs inside the try, so a malformed IP string is reported the same
            // way as a refused or unreachable connection.
            try
            {
                //Connect
                Sock.Connect(IPAddress.Parse(IP), Port);
                m.AddToTrace(Main, "Open Socket - " + IP + ":" + Port + " OK");
            }
            catch
            {
                //Set cause
                Cause = Main.LanguageFile[78];
                // The catch takes every exception, so the trace line and the return value do not
                // tell a parse error from a connect error.
                m.AddToTrace(Main, "Open Socket Error - " + IP + ":" + Port);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the current socket; any exception, including the NullReferenceException when
        /// OpenSock never ran, is swallowed so the caller never sees a failure here.
        /// </summary>
        public void CloseSock(MainForm Main)
        {
            Methodes m = new Methodes();

            //Close the Socket
            try
            {
                Sock.Close();
                m.AddToTrace(Main, "Close Socket");
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Sends one text message and returns true only when the server reports "Successful",
        /// either straight away or after a provisional "Accepted" reply. Each other outcome shows a
        /// message box, hands a trace line to AddToTrace and returns false. On success
        /// FillInSendObjects receives the timestamp, the text, the channel name and the numbers.
        /// </summary>
        public bool SendSms(MainForm Main, string SmsText, string Channel, string Number, string ServiceCenter)
        {
            Methodes m;
            DateTime Now;
            string Date;
            string str;
            string OriChannel;
            int count;
            // One Receive call fills this buffer, so each reply is read from at most its first 500
            // bytes; unused bytes stay zero and decode as null characters after the reply text.
            byte[] Data = new byte[500];

            //Check dongle
            if (!Main.Dongle)
            {
                // Without Main.Dongle nothing is sent and Main.RequestID is not raised.
                MessageBox.Show(Main.LanguageFile[117] + "\r\n\r\n" + Main.LanguageFile[118] + "\r\n" +
                                Main.LanguageFile[119] + "\r\n\r\n" + Main.LanguageFile[122], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            //Let the display refresh
            Application.DoEvents();
            m = new Methodes();
            // Taken before any network traffic, so the stored timestamp marks when sending began
            // rather than when the reply came.
            Now = System.DateTime.Now;
            // The unmodified channel is kept for the stored record, because Channel itself may be
            // blanked just below.
            OriChannel = Channel;

            //Clear and modify
            if (Main.AsSmsServerMode == 2)
            {
                // In server mode 2 the request goes out with an empty Channel value.
                Channel = "";
            }
            m.DeleteCarriageReturn(ref SmsText);
            // The text is changed in place to the GSM alphabet form before it goes into the
            // request.
            m.ConvertUcs2ToGsmAlphabet(ref SmsText);

            //Send Message 
            str = "AS55XMessageExchangeV1.0 SendMessage\r\nRequestId:" + (Main.RequestID = Main.RequestID + 1) +
                  "\r\nChannel:" + Convert.ToString(Channel) + "\r\nTo:" + Number + "\r\nServiceCenter:" +
                  ServiceCenter + "\r\n";
            // The trace gets the header lines only; the Message line is appended afterwards, so
            // message text never appears in the trace.
            m.AddToTrace(Main, str);
            // The empty line produced by the doubled CRLF ends the request.
            str = str + "Message:" + SmsText + "\r\n\r\n";
            // Converting back means FillInSendObjects stores the text in its UCS2 form rather than
            // the form that was sent.
            m.ConvertGsmAlphabetToUcs2(ref SmsText);

            //Send the stream
            try
            {
                // Send and the first Receive share one try, so a send failure and a 35-second
                // receive timeout both end as error " 2".
                Sock.Send(Encoding.Default.GetBytes(str));
                Sock.Receive(Data);
            }
            catch
            {
                MessageBox.Show(Main.LanguageFile[80] + " 2", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m.AddToTrace(Main, "Send Error 2");
                return false;
            }

            //Evaluate the Response package
            str = System.Text.Encoding.Default.GetString(Data);
            // Only the prefix is checked; a reply with any other first line goes to error " 8" at
            // the end.
            if (str.StartsWith("AS55XMessageExchangeV1.0 Response"))
            {
                // IndexOf returns -1 when the field is missing, which makes the substring start at
                // index 9. The test is a prefix match: with RequestID 5, a reply containing
                // "RequestId:5\r\n" passes.
                count = str.IndexOf("RequestId:");
                if (!str.Substring(count + 10).StartsWith(Convert.ToString(Main.RequestID)))
                {
                    //Unknown response package
                    MessageBox.Show(Main.LanguageFile[80] + " 3", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m.AddToTrace(Main, "Send Error 3");
                    return false;
                }
                //Check the cause
                count = CheckResponseCause(str);

                // Values follow CheckResponseCause: 7 is final success, 1 is a provisional reply
                // that needs a second read, and every other value ends the call with false.
                switch (count)
                {
                    case 2: //SyntaxError
                        MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\nSyntax Error", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m.AddToTrace(Main, "Send Response: Syntax Error");
                        return false;
                    case 3: //ChannelBusy
                        MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[81], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m.AddToTrace(Main, "Send Response: Channel Busy");
                        return false;
                    case 4: //ChannelNotAvailable
                        MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[82], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m.AddToTrace(Main, "Send Response: Channel not available");
                        return false;
                    case 5: //ServiceCenterUnknown
                        MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[83], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m.AddToTrace(Main, "Send Response: Service Center unknown");
                        return false;
                    case 6: //Unsuccessful
                        MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[84], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m.AddToTrace(Main, "Send Response: unsuccessful");
                        return false;
                    case 10: //UnspezifiedError
                        MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[94], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m.AddToTrace(Main, "Send Response: unspecified Error");
                        return false;
                    // A direct "Successful" reply; this path also shows a confirmation box, which
                    // the path through case 1 does not.
                    case 7:  //Message accepted
                        m.AddToTrace(Main, "Send Response: Successful");
                        // Builds "dd.MM.yyyy HH:mm:ss" piece by piece from the time captured
                        // before sending.
                        Date = Now.ToString("dd") + "." + Now.ToString("MM") + "." + Now.ToString("yyyy") + " " +
                               Now.ToString("HH") + ":" + Now.ToString("mm") + ":" + Now.ToString("ss");
                        // The channel recorded is the caller's original value mapped by
                        // ConvertChannelNumberToChannelName, not the blank one sent in server mode
                        // 2.
                        m.FillInSendObjects(Main, Date, SmsText, m.ConvertChannelNumberToChannelName(OriChannel, Main), Number, ServiceCenter);
                        MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[85], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    // The server has taken the request but has not finished; the final result
                    // arrives as a second reply on the same socket.
                    case 1: //Accepted Response Package
                        m.AddToTrace(Main, "Send Response: Provisional Response Accepted");
                        //Listen for the next package
                        try
                        {
                            // The buffer is reused without clearing, so if this reply is shorter
                            // than the first one, bytes past its end still hold the first reply's
                            // content.
                            Sock.Receive(Data);
                        }
                        catch
                        {
                            MessageBox.Show(Main.LanguageFile[80] + " 7", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m.AddToTrace(Main, "Send Error: 7");
                            return false;
                        }
                        // The second reply is not checked for the protocol header; only its
                        // RequestId and Cause are examined.
                        str = Encoding.Default.GetString(Data);
                        count = str.IndexOf("RequestId:");
                        if (!str.Substring(count + 10).StartsWith(Convert.ToString(Main.RequestID)))
                        {
                            //Unknown response package
                            MessageBox.Show(Main.LanguageFile[80] + " 4", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m.AddToTrace(Main, "Send Error: 4");
                            return false;
                        }
                        //Check the cause
                        count = CheckResponseCause(str);
                        switch (count)
                        {
                            // Success after the provisional reply records the message but shows no
                            // message box.
                            case 7: //Message accepted
                                m.AddToTrace(Main, "Send Response: Successful");
                                Date = Now.ToString("dd") + "." + Now.ToString("MM") + "." + Now.ToString("yyyy") + " " +
                                       Now.ToString("HH") + ":" + Now.ToString("mm") + ":" + Now.ToString("ss");
                                m.FillInSendObjects(Main, Date, SmsText, m.ConvertChannelNumberToChannelName(OriChannel, Main), Number, ServiceCenter);
                                return true;
                            case 10: // UnspezifiedError
                                MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[94], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                m.AddToTrace(Main, "Send Response: unspecified Error");
                                return false;
                            case 6: // Unsuccessful
                                // The " 2" suffix separates this second-reply failure from the
                                // first-reply message for the same cause.
                                MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[84] + " 2", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                m.AddToTrace(Main, "Send Response: unsuccessful");
                                return false;
                            case 5: // ServiceCenterUnknown
                                MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[83] + " 2", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                m.AddToTrace(Main, "Send Response: Service Center unknown");
                                return false;
                            case 2: // SyntaxError
                                MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\nSystax Error 2", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                m.AddToTrace(Main, "Send Response: Syntax Error");
                                return false;
                            case 4: // ChannelNotAvailable
                                MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[82], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                m.AddToTrace(Main, "Send Response: Channel not available");
                                return false;
                            case 3: // ChannelBusy
                                MessageBox.Show(Main.LanguageFile[80] + "\r\n\r\n" + Main.LanguageFile[81], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                m.AddToTrace(Main, "Send Response: Channel Busy");
                                return false;
                            // Causes not listed here, including another "Accepted", end with error
                            // " 5".
                            default:
                                MessageBox.Show(Main.LanguageFile[80] + " 5", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m.AddToTrace(Main, "Send Error: 5");
                                return false;
                        }
                        break;
                    // Covers causes such as 8, 9, 11 and 12 that do not belong to a send exchange.
                    default:
                        MessageBox.Show(Main.LanguageFile[80] + " 6", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m.AddToTrace(Main, "Send Error: 6");
                        return false;
                }
            }
            else
            {
                // The first reply did not start with the protocol header.
                MessageBox.Show(Main.LanguageFile[80] + " 8", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m.AddToTrace(Main, "Send Error: 8");
                return false;
            }
        }

        /// <summary>
        /// Fetches one waiting message from the server and acknowledges it, returning true only
        /// when the acknowledgement is confirmed as "Successful". Automatic suppresses the message
        /// boxes, and for several errors also the trace line, so background polling stays silent.
        /// Cause is set for "no message", "channel not available" and for a received message; other
        /// failures leave it unchanged.
        /// </summary>
        public bool ReceiveSms(MainForm Main, string Channel, ref string Cause, bool Automatic)
        {
            Methodes m;
            string OriChannel;
            DateTime Now;
            string Date;
            // 300 bytes per Receive, so the From and Message fields must fall within the first 300
            // bytes of a reply to be found.
            byte[] Data = new byte[300];
            IPAddress Address;
            string SenderNumber;
            string SmsText;
            string str;
            int count, count2, count3;

            //Check dongle
            if (!Main.Dongle)
            {
                // Shown even when Automatic is true, because this test runs before the flag is
                // looked at.
                MessageBox.Show(Main.LanguageFile[117] + "\r\n\r\n" + Main.LanguageFile[118] + "\r\n" +
                                Main.LanguageFile[119] + "\r\n\r\n" + Main.LanguageFile[122], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            m = new Methodes();
            OriChannel = Channel;
            Now = System.DateTime.Now;
            Address = IPAddress.Parse(Main.AsIpAddress);
            if (Main.AsSmsServerMode == 2)
            {
                // Mode 2 sends an empty channel; OriChannel still holds the caller's value for
                // FillInReceivedObjects.
                Channel = "";
            }

            //Receive Message 
            str = "AS55XMessageExchangeV1.0 GetMessage\r\nRequestId:" + (Main.RequestID = Main.RequestID + 1) + "\r\nChannel:" + Convert.ToString(Channel) +
                  "\r\nAwaitAck\r\n\r\n";
            // The request ends with an AwaitAck line and a blank line, and the server's reply
            // leads into the acknowledgement exchange further down.
            m.AddToTrace(Main, str);

            //Send the stream
            try
            {
                Sock.Send(Encoding.Default.GetBytes(str));
                Sock.Receive(Data);
            }
            catch
            {
                // The trace call sits inside the same test, so an automatic poll that fails here
                // leaves no trace line.
                if (!Automatic)
                {
                    MessageBox.Show(Main.LanguageFile[79] + " 1", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m.AddToTrace(Main, "Receive Error 1");
                }
                return false;
            }

            //Evaluate the Response package
            str = Encoding.Default.GetString(Data);
            // The reply is read as text with the same Encoding.Default used for sending.
            if (str.StartsWith("AS55XMessageExchangeV1.0 Response"))
            {
                count = str.IndexOf("RequestId:");
                if (!str.Substring(count + 10).StartsWith(Convert.ToString(Main.RequestID)))
                {
                    //Unknown response package
                    if (!Automatic)
                    {
                        MessageBox.Show(Main.LanguageFile[79] + " 2", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m.AddToTrace(Main, "Receive Error 2");
                    }
                    return false;
                }
                //Check the cause
                count = CheckResponseCause(str);
                // Causes 9 and 4 are expected outcomes of polling, so they fill Cause instead of
                // showing a box, even when Automatic is false.
                switch (count)
                {
                    case 2: //SyntaxError
                        if (!Automatic)
                        {
                            MessageBox.Show(Main.LanguageFile[79] + "\r\n\r\nSyntax Error", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m.AddToTrace(Main, "Receive Response: Syntax Error");
                        return false;
                    case 11: //UnknownError
                        if (!Automatic)
                        {
                            MessageBox.Show(Main.LanguageFile[79] + "\r\n\r\n" + Main.LanguageFile[93], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        m.AddToTrace(Main, "Receive Response: Unknown Error");
                        return false;
                    // An empty mailbox returns false like an error; callers tell the two apart
                    // through Cause.
                    case 9: //NoMessageAvailable
                        Cause = Main.LanguageFile[60]; //No messages available
                        m.AddToTrace(Main, "Receive Response: No New Short Messages");
                        return false;
                    case 4: //ChannelNotAvailable
                        Cause = Main.LanguageFile[61];//Channel not available
                        m.AddToTrace(Main, "Receive Response: GSM channale not available");
                        return false;
                    // A provisional reply; the message itself, or a final status, comes in the
                    // next reply read on the same socket.
                    case 1: //Accepted Response Package
                        m.AddToTrace(Main, "Receive Response: Provisional Response Accepted");
                        //Listen for the next package
                        try
                        {
                            // Data still holds the first reply; bytes beyond the new reply's
                            // length keep the earlier content.
                            Sock.Receive(Data);
                        }
                        catch
                        {
                            if (!Automatic)
                            {
                                MessageBox.Show(Main.LanguageFile[79] + " 3", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m.AddToTrace(Main, "Receive Error 3");
                            }
                            return false;
                        }
                        str = Encoding.Default.GetString(Data);
                        count = str.IndexOf("RequestId:");
                        if (!str.Substring(count + 10).StartsWith(Convert.ToString(Main.RequestID)))
                        {
                            //Unknown response package
                            if (!Automatic)
                            {
                                MessageBox.Show(Main.LanguageFile[79] + " 4", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                m.AddToTrace(Main, "Receive Error 4");
                            }
                            return false;
                        }
                        //Check the cause
                        count = CheckResponseCause(str);
                        switch (count)
                        {
                            case 2: //SyntaxError
                                if (!Automatic)
                                {
                                    MessageBox.Show(Main.LanguageFile[79] + "\r\n\r\nSyntax Error 2", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                m.AddToTrace(Main, "Receive Response: Syntax Error");
                                return false;
                            case 11: //UnknownError
                                if (!Automatic)
                                {
                                    MessageBox.Show(Main.LanguageFile[79] + "\r\n\r\n" + Main.LanguageFile[93], "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                m.AddToTrace(Main, "Receive Response: Unknown Error");
                                return false;
                            case 9: //NoMessageAvailable
                                Cause = Main.LanguageFile[60]; //No messages available
                                m.AddToTrace(Main, "Receive Response: No New Short Messages");
                                return false;
                            case 4: //ChannelNotAvailable
                                Cause = Main.LanguageFile[61];//Channel not available
                                m.AddToTrace(Main, "Receive Response: GSM channale not available");
                                return false;
                            // Only this cause carries a message, and from here on the message
                            // counts as received whatever happens during the acknowledgement.
                            case 8: //Message received
                                m.AddToTrace(Main, "Receive Response: Received Message");
                                // Set before the fields are parsed and before the acknowledgement,
                                // so it stays true even if a later step returns false.
                                Main.NewMessageReceived = true;

                                //Fill in list item for the screen
                                count = str.IndexOf("From:");
                                count2 = str.Substring(count).IndexOf("\r\n");
                                // The number runs from after "From:" to the next CRLF. For
                                // "From:123\r\n" the CRLF lies 8 characters past the field start,
                                // so the length is 8 - 5 = 3 and SenderNumber is "123".
                                SenderNumber = str.Substring(count + 5, count2 - 5);

                                count = str.IndexOf("Message:");
                                count2 = str.Substring(count).IndexOf("\r\n");
                                // Same method with the 8-character "Message:" label: for
                                // "Message:Hi\r\n" the CRLF is 10 characters in, giving length 2
                                // and the text "Hi". Only the first line of a message is captured.
                                SmsText = str.Substring(count + 8, count2 - 8);
                                // The text arrives in the GSM alphabet form and is converted
                                // before it is stored and shown.
                                m.ConvertGsmAlphabetToUcs2(ref SmsText);

                                //Get Actual Time and Date
                                Now = System.DateTime.Now;
                                // Unlike SendSms this timestamp is taken after the message has
                                // arrived.
                                Date = Now.ToString("dd") + "." + Now.ToString("MM") + "." + Now.ToString("yyyy") + " " + Now.ToString("HH") + ":" +
                                       Now.ToString("mm") + ":" + Now.ToString("ss");

                                //Actuall Date and Time
                                m.FillInReceivedObjects(Main, Date, SenderNumber, SmsText, OriChannel);

                                // Cause is filled before the acknowledgement is sent, so a failed
                                // acknowledgement still returns false with this Cause text while
                                // the message is already stored.
                                Cause = Main.LanguageFile[62];
                                // The acknowledgement reuses the current RequestID rather than
                                // raising it, which is how the server matches it to the message
                                // just delivered.
                                str = "AS55XMessageExchangeV1.0 ReceivedMessageAck\r\nRequestId:" + Main.RequestID + "\r\n\r\n";
                                m.AddToTrace(Main, str);
                                //Received Message get acknowledged 
                                try
                                {
                                    // Send and Receive share one try, so a failure of either is
                                    // error " 5".
                                    Sock.Send(Encoding.Default.GetBytes(str));
                                    Sock.Receive(Data);
                                }
                                catch
                                {
                                    if (!Automatic)
                                    {
                                        MessageBox.Show(Main.LanguageFile[79] + " 5", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        m.AddToTrace(Main, "Receive Error 5");
                                    }
                                    return false;
                                }
                                str = System.Text.Encoding.Default.GetString(Data);
                                // When this header test fails, control leaves the if and reaches
                                // the final return false with no box or trace.
                                if (str.StartsWith("AS55XMessageExchangeV1.0 Response"))
                                {
                                    count3 = str.IndexOf("RequestId:");
                                    // Same RequestId prefix test as for the earlier replies.
                                    if (!str.Substring(count3 + 10).StartsWith(Convert.ToString(Main.RequestID)))
                                    {
                                        //Unknown response package
                                        if (!Automatic)
                                        {
                                            MessageBox.Show(Main.LanguageFile[79] + " 6", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            m.AddToTrace(Main, "Receive Error 6");
                                        }
                                        return false;
                                    }
                                    //Check the cause
                                    count3 = CheckResponseCause(str);
                                    // An "Accepted" reply to the acknowledgement means the final
                                    // status comes in one more reply; any other cause is judged
                                    // directly in the else branch.
                                    if (count3 == 1)// Acknowledge Accepted
                                    {
                                        try
                                        {
                                            // Third Receive of this exchange on the same buffer
                                            // and socket.
                                            Sock.Receive(Data);
                                        }
                                        catch
                                        {
                                            if (!Automatic)
                                            {
                                                MessageBox.Show(Main.LanguageFile[79] + " 7", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                m.AddToTrace(Main, "Receive Error 7");
                                            }
                                            return false;
                                        }
                                        str = System.Text.Encoding.Default.GetString(Data);
                                        // A reply without the header here also falls through to
                                        // the final return false.
                                        if (str.StartsWith("AS55XMessageExchangeV1.0 Response"))
                                        {
                                            count3 = str.IndexOf("RequestId:");
                                            if (!str.Substring(count3 + 10).StartsWith(Convert.ToString(Main.RequestID)))
                                            {
                                                //Unknown response package
                                                if (!Automatic)
                                                {
                                                    MessageBox.Show(Main.LanguageFile[79] + " 8", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    m.AddToTrace(Main, "Receive Error 8");
                                                }
                                                return false;
                                            }
                                            count3 = CheckResponseCause(str);
                                            // Only "Successful" completes the exchange; any other
                                            // cause is error " 9".
                                            if (count3 == 7)
                                            {
                                                Cause = Main.LanguageFile[62];
                                                m.AddToTrace(Main, "Receive Response: successful");
                                                return true;
                                            }
                                            if (!Automatic)
                                            {
                                                MessageBox.Show(Main.LanguageFile[79] + " 9", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            // Unlike most error paths, this trace line is written
                                            // even for automatic polls.
                                            m.AddToTrace(Main, "Receive Error 9");
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // The acknowledgement was answered without a provisional
                                        // step, so the cause is final here.
                                        if (count3 == 7)
                                        {
                                            //Successfull
                                            Cause = Main.LanguageFile[62];
                                            m.AddToTrace(Main, "Receive Response: successful");
                                            return true;
                                        }
                                        else
                                        {
                                            if (!Automatic)
                                            {
                                                MessageBox.Show(Main.LanguageFile[79] + " 10", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            m.AddToTrace(Main, "Receive Error 10");
                                            return false;
                                        }
                                    }
                                }
                                // Reached when a reply to the acknowledgement lacks the protocol
                                // header, in either branch above.
                                return false;
                            // Any other cause after the provisional reply, including a second
                            // "Accepted", is error " 11".
                            default:
                                if (!Automatic)
                                {
                                    MessageBox.Show(Main.LanguageFile[79] + " 11", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                m.AddToTrace(Main, "Receive Error 11");
                                return false;
                        }
                        break;
                    // Causes such as "Successful" or "ReceivedMessage" in the first reply, without
                    // a provisional step, end here as error " 12".
                    default:
                        if (!Automatic)
                        {
                            MessageBox.Show(Main.LanguageFile[79] + " 12", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        m.AddToTrace(Main, "Receive Error 12");
                        return false;
                }
            }
            else
            {
                // The first reply did not start with the protocol header.
                if (!Automatic)
                {
                    MessageBox.Show(Main.LanguageFile[79] + " 13", "SMS Center", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                m.AddToTrace(Main, "Receive Error 13");
                return false;
            }
        }

        /// <summary>
        /// Queries the server's status for a channel and returns true only on a "Ready" reply, with
        /// the Description text in Provider. When InsertDongleRequest is set it also sends a random
        /// challenge and sets DongleRequest to true if the DongleResponse field equals the value
        /// CreateRespose gives for that challenge. That check runs for every cause, so
        /// DongleRequest can become true even when the method returns false. It is never set to
        /// false here, so callers see their own starting value when no match is found.
        /// </summary>
        public bool RequestStatus(MainForm Main, int Channel, ref string Provider, bool InsertDongleRequest, ref bool DongleRequest, ref string Cause)
        {
            Methodes m = new Methodes();
            // Used only to compute the expected DongleResponse for comparison.
            MD5 Encrypt = new MD5();
            // A cryptographic random source supplies the challenge bytes.
            System.Security.Cryptography.RandomNumberGenerator Rand = System.Security.Cryptography.RandomNumberGenerator.Create();
            byte[] RandomByte = new byte[1];
            IPAddress Address = IPAddress.Parse(Main.AsIpAddress);
            string ResponseText = "";
            string DongleRequestTest = "";
            int i;
            int E;

            if (InsertDongleRequest)
            {
                for (i = 0; i < 40; i++)
                {
                    Rand.GetBytes(RandomByte);
                    // Each random byte is reduced modulo 15, so E ranges from 0 to 14 and becomes
                    // one lowercase hex digit; 40 rounds give a 40-character challenge.
                    E = RandomByte[0] % 15;
                    DongleRequestTest = DongleRequestTest + Convert.ToString(E, 16);
                }
            }

            byte[] Data = new byte[500];
            // The assignment inside the expression raises Main.RequestID before it is written, so
            // the number sent equals the number later compared against the reply.
            string str = "AS55XMessageExchangeV1.0 RequestStatus\r\nRequestId:" + (Main.RequestID = Main.RequestID + 1) + "\r\n";
            // Only server mode 1 sends a channel number; any other mode sends the Channel label
            // followed by a single space.
            if (Main.AsSmsServerMode == 1)
            {
                str = str + "Channel:" + Convert.ToString(Channel) + "\r\n";
            }
            else
            {
                str = str + "Channel: \r\n";
            }

            // Either branch ends the request with an empty line, with or without the DongleRequest
            // line before it.
            if (InsertDongleRequest)
            {
                str = str + "DongleRequest:" + DongleRequestTest + "\r\n\r\n";
            }
            else
            {
                str = str + "\r\n";
            }
            // The trace includes the challenge when one is sent.
            m.AddToTrace(Main, str);


            //Send the stream
            try
            {
                Sock.Send(Encoding.Default.GetBytes(str));
                Sock.Receive(Data);
            }
            catch
            {
                // Unlike SendSms and ReceiveSms, this method shows no message boxes; every failure
                // is reported through Cause with a numbered suffix and a trace line.
                Cause = Main.LanguageFile[114] + " 1";
                m.AddToTrace(Main, "Status Error 1");
                return false;
            }

            //Evaluate the Response package
            str = Encoding.Default.GetString(Data);
            // A reply without the protocol header skips the switch and ends at the " 4" failure
            // below.
            if (str.StartsWith("AS55XMessageExchangeV1.0 Response"))
            {
                i = str.IndexOf("RequestId:");
                // Same RequestId prefix test as in the other request methods.
                if (!str.Substring(i + 10).StartsWith(Convert.ToString(Main.RequestID)))
                {
                    //Unknown response package
                    Cause = Main.LanguageFile[114] + " 2";
                    m.AddToTrace(Main, "Status Error 2");
                    return false;
                }
                //Check the cause
                i = CheckResponseCause(str);
                // Every case runs the same DongleResponse check before returning, so the challenge
                // is evaluated whatever status the server reports.
                switch (i)
                {
                    case 2: //SyntaxError
                        Cause = "Syntax Error";
                        if (InsertDongleRequest)
                        {
                            //Check if dongle is in request list
                            i = str.IndexOf("DongleResponse:");
                            // The field must start after index 0; a reply where it is missing
                            // gives -1 and skips the check.
                            if (i > 0)
                            {
                                // The Channel parameter is reused to hold the distance to the next
                                // CRLF, so it no longer holds the channel after this line.
                                Channel = str.Substring(i).IndexOf("\r\n");
                                // "DongleResponse:" is 15 characters long: for
                                // "DongleResponse:ab\r\n" the CRLF is 17 characters in, giving
                                // length 2 and ResponseText "ab".
                                ResponseText = str.Substring(i + 15, Channel - 15);

                                // A mismatch leaves DongleRequest unchanged rather than setting it
                                // to false.
                                if (ResponseText == Encrypt.CreateRespose(DongleRequestTest, "", "", "", "SmsCenter", "Dongle", "1", ""))
                                {
                                    //OK response package
                                    DongleRequest = true;
                                }
                            }
                        }
                        // ResponseText stays empty in the trace when no challenge was sent or the
                        // field was missing.
                        m.AddToTrace(Main, "Status Response: Syntax Error (Dongle Response: " + ResponseText + ")");
                        return false;
                    case 3: //ChannelBusy
                        Cause = Main.LanguageFile[81]; //channel busy
                        if (InsertDongleRequest)
                        {
                            //Check if dongle is in request list
                            i = str.IndexOf("DongleResponse:");
                            if (i > 0)
                            {
                                Channel = str.Substring(i).IndexOf("\r\n");
                                ResponseText = str.Substring(i + 15, Channel - 15);

                                if (ResponseText == Encrypt.CreateRespose(DongleRequestTest, "", "", "", "SmsCenter", "Dongle", "1", ""))
                                {
                                    //OK response package
                                    DongleRequest = true;
                                }
                            }
                        }
                        m.AddToTrace(Main, "Status Response: Channel Busy (Dongle Response: " + ResponseText + ")");
                        return false;
                    case 4: //ChannelNotAvailable
                        Cause = Main.LanguageFile[61];//Channel not available
                        if (InsertDongleRequest)
                        {
                            //Check if dongle is in request list
                            i = str.IndexOf("DongleResponse:");
                            if (i > 0)
                            {
                                Channel = str.Substring(i).IndexOf("\r\n");
                                ResponseText = str.Substring(i + 15, Channel - 15);

                                if (ResponseText == Encrypt.CreateRespose(DongleRequestTest, "", "", "", "SmsCenter", "Dongle", "1", ""))
                                {
                                    //OK response package
                                    DongleRequest = true;
                                }
                            }
                        }
                        m.AddToTrace(Main, "Status Response: Channel not available (Dongle Response: " + ResponseText + ")");
                        return false;
                    // The only status that returns true; Provider is taken from the Description
                    // field, or is empty when that field is missing.
                    case 12: //Ready
                        Provider = CheckResponseDescription(str);
                        if (InsertDongleRequest)
                        {
                            //Check if dongle is in request list
                            i = str.IndexOf("DongleResponse:");
                            if (i > 0)
                            {
                                Channel = str.Substring(i).IndexOf("\r\n");
                                ResponseText = str.Substring(i + 15, Channel - 15);

                                if (ResponseText == Encrypt.CreateRespose(DongleRequestTest, "", "", "", "SmsCenter", "Dongle", "1", ""))
                                {
                                    //OK response package
                                    DongleRequest = true;
                                }
                            }
                        }
                        m.AddToTrace(Main, "Status Response: Ready (Dongle Response: " + ResponseText + ") " + Provider);
                        return true;
                    // Covers every other cause; Cause gets the general status text with suffix "
                    // 3".
                    default:
                        Cause = Main.LanguageFile[114] + " 3";
                        if (InsertDongleRequest)
                        {
                            //Check if dongle is in request list
                            i = str.IndexOf("DongleResponse:");
                            if (i > 0)
                            {
                                Channel = str.Substring(i).IndexOf("\r\n");
                                ResponseText = str.Substring(i + 15, Channel - 15);

                                if (ResponseText == Encrypt.CreateRespose(DongleRequestTest, "", "", "", "SmsCenter", "Dongle", "1", ""))
                                {
                                    //OK response package
                                    DongleRequest = true;
                                }
                            }
                        }
                        m.AddToTrace(Main, "Status Error 3 (Dongle Response: " + ResponseText + ") ");
                        return false;
                }

            }
            // Reached only when the reply lacks the protocol header; this path writes no trace
            // line.
            Cause = Main.LanguageFile[114] + " 4";
            return false;
        }

        /// <summary>
        /// Returns the text between "Description:" (12 characters) and the next CRLF. For
        /// "Description:Net\r\n" the CRLF is 15 characters in, so the length is 3 and the result is
        /// "Net". A missing field gives "", but a field with no CRLF after it makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        string CheckResponseDescription(string TxString)
        {
            int Count = TxString.IndexOf("Description:");
            if (Count >= 0)
            {
                int Count2 = TxString.Substring(Count).IndexOf("\r" + '\n');
                return TxString.Substring(Count + 12, Count2 - 12);
            }
            return "";
        }

        /// <summary>
        /// Maps the text right after "Cause:" to a code: 1 Accepted, 2 SyntaxError, 3 ChannelBusy,
        /// 4 ChannelNotAvailable, 5 ServiceCenterUnknown, 6 Unsuccessful, 7 Successful, 8
        /// ReceivedMessage, 9 NoMessageAvailable, 10 UnspecifiedError, 11 UnknownError, 12 Ready.
        /// Each test is a case-sensitive prefix match. If "Cause:" is missing, IndexOf gives -1 and
        /// matching starts at index 5 of the reply.
        /// </summary>
        public int CheckResponseCause(string Response)
        {
            int Count = Response.IndexOf("Cause:");
            if (Response.Substring(Count + 6).StartsWith("Accepted"))
            {
                //Provisional Response Accepted
                return 1;
            }
            else if (Response.Substring(Count + 6).StartsWith("SyntaxError"))
            {
                //Syntax Error
                return 2;
            }
            else if (Response.Substring(Count + 6).StartsWith("ChannelBusy"))
            {
                //Channel Busy
                return 3;
            }
            else if (Response.Substring(Count + 6).StartsWith("ChannelNotAvailable"))
            {
                //Channel not Available
                return 4;
            }
            else if (Response.Substring(Count + 6).StartsWith("ServiceCenterUnknown"))
            {
                //Service Center unknown
                return 5;
            }
            else if (Response.Substring(Count + 6).StartsWith("Unsuccessful"))
            {
                //Unsuccessful
                return 6;
            }
            else if (Response.Substring(Count + 6).StartsWith("Successful"))
            {
                //Successful
                return 7;
            }
            else if (Response.Substring(Count + 6).StartsWith("ReceivedMessage"))
            {
                //Received Message
                return 8;
            }
            else if (Response.Substring(Count + 6).StartsWith("NoMessageAvailable"))
            {
                //No Message Available
                return 9;
            }
            else if (Response.Substring(Count + 6).StartsWith("UnspecifiedError"))
            {
                //UnspecifiedError
                return 10;
            }
            else if (Response.Substring(Count + 6).StartsWith("UnknownError"))
            {
                //UnknownError
                return 11;
            }
            else if (Response.Substring(Count + 6).StartsWith("Ready"))
            {
                //Ready
                return 12;
            }
            // Any unrecognised cause text, including a missing Cause field that matches nothing,
            // is treated as "Unsuccessful".
            return 6; //Unsuccessful
        }
    }
}
