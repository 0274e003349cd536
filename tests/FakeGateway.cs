/*
 * Runs a loopback TCP server for the gateway tests. The constructor binds a free port and starts
 * an accept thread, and each connection is served on its own background thread. Serve splits the
 * incoming text into requests, records them in Requests and sends back the packages the test's
 * Script function picks for each. Dispose stops the listener, which ends the accept loop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SMSCenter.Tests
{
    /// <summary>
    /// A gateway on 127.0.0.1 whose answers a test scripts: each request (ended by an empty line)
    /// is recorded and answered with the packages Script returns, "{id}" standing for the
    /// request's RequestId, each package in a write of its own.
    /// </summary>
    public sealed class FakeGateway : IDisposable
    {
        public readonly int Port;
        public readonly List<string> Requests = new List<string>();
        readonly TcpListener Listener;
        readonly Func<string, string[]> Script;

        public FakeGateway(Func<string, string[]> Script)
        {
            this.Script = Script;
            // Port 0 lets the system pick a free port; after Start, LocalEndpoint tells which one,
            // and the tests pass it to TestHost.
            Listener = new TcpListener(IPAddress.Loopback, 0);
            Listener.Start();
            Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Builds one response package: Extra must bring its own line endings, and the last CRLF
        /// makes the empty line that ends the package, so Response("Ready", "Description:Net\r\n")
        /// ends in "Description:Net\r\n\r\n".
        /// </summary>
        public static string Response(string Cause, string Extra = "")
        {
            return "AS55XMessageExchangeV1.0 Response\r\nRequestId:{id}\r\nCause:" + Cause + "\r\n" + Extra + "\r\n";
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    Socket Client = Listener.AcceptSocket();
                    new Thread(() => Serve(Client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            // stopped before the thread got to listen
            catch (InvalidOperationException) { }
        }

        void Serve(Socket Client)
        {
            string Buffer = "";
            byte[] Data = new byte[4096];
            try
            {
                int n;
                while ((n = Client.Receive(Data)) > 0)
                {
                    Buffer += Encoding.Default.GetString(Data, 0, n);
                    int End;
                    // A receive can hold part of a request or several requests; every complete one
                    // is cut off without its blank-line terminator, and the rest waits for the
                    // next receive.
                    while ((End = Buffer.IndexOf("\r\n\r\n")) >= 0)
                    {
                        string Request = Buffer.Substring(0, End);
                        Buffer = Buffer.Substring(End + 4);
                        lock (Requests) Requests.Add(Request);
                        int At = Request.IndexOf("RequestId:");
                        // Takes the text after the 10 characters of "RequestId:" up to the line
                        // end, so "RequestId:17\r\n" yields "17"; without that field Id is empty.
                        string Id = At < 0 ? "" : Request.Substring(At + 10).Split('\r')[0];
                        foreach (string Package in Script(Request))
                        {
                            Client.Send(Encoding.Default.GetBytes(Package.Replace("{id}", Id)));
                            // The pause makes it likely that the client reads each package in a
                            // separate receive, as TCP keeps no message boundaries.
                            Thread.Sleep(150);
                        }
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            // Stopping the listener makes the blocked AcceptSocket throw, and the catches in
            // Accept turn that into the end of the thread.
            Listener.Stop();
        }
    }
}
