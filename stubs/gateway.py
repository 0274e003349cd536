#!/usr/bin/env python3
"""Stand-in for the GSM SMS gateway (a device these machines lack); not the real gateway.

Speaks the text protocol of src/Communication.cs on 127.0.0.1, one port per channel
(channel n on port BASE + n - 1; the first port also serves server mode 1, where the
request's Channel: field names the channel).

  RequestStatus       Ready with a provider name for a served channel, else ChannelNotAvailable.
                      A DongleRequest is never answered with a DongleResponse: the licence is refused.
  SendMessage         SyntaxError without a To: number, else the message is appended to the
                      sent file (channel, number, service centre, text) and answered Successful.
  GetMessage          the first message waiting for the channel in the inbox file (lines of
                      channel, sender number, text, tab-separated) is answered with Accepted and,
                      in a second write a moment later, ReceivedMessage; else NoMessageAvailable.
  ReceivedMessageAck  removes the delivered message from the inbox file, answers Successful.
  anything else       SyntaxError.

Usage: gateway.py [--dir DIR] [--base-port 23] [--serve 1,2]
"""
import argparse
import os
import socketserver
import threading
import time

HEADER = "AS55XMessageExchangeV1.0"
LOCK = threading.Lock()


def answer(request_id, cause, extra=""):
    return ("%s Response\r\nRequestId:%s\r\nCause:%s\r\n%s\r\n" % (HEADER, request_id, cause, extra)).encode("latin-1")


def parse(text):
    """Splits a request into its kind and its Key:Value fields; None when it is not one."""
    lines = text.split("\r\n")
    if not lines[0].startswith(HEADER + " "):
        return None, {}
    fields = {}
    for i, line in enumerate(lines[1:], 1):
        key, sep, value = line.partition(":")
        if key == "Message" and sep:
            # the text runs to the empty line that ends the request
            fields[key] = "\r\n".join([value] + lines[i + 1:]).rstrip("\r\n")
            break
        if sep:
            fields[key] = value
    return lines[0][len(HEADER) + 1:].strip(), fields


class Gateway(socketserver.BaseRequestHandler):
    def handle(self):
        buffer = b""
        delivered = {}  # request id -> inbox line handed out
        while True:
            data = self.request.recv(4096)
            if not data:
                return
            buffer += data
            while b"\r\n\r\n" in buffer:
                raw, buffer = buffer.split(b"\r\n\r\n", 1)
                self.serve(raw.decode("latin-1"), delivered)

    def channel(self, fields):
        named = fields.get("Channel", "").strip()
        return int(named) if named.isdigit() else self.server.channel

    def serve(self, text, delivered):
        kind, fields = parse(text)
        request_id = fields.get("RequestId", "")
        options = self.server.options
        if kind is None or not request_id:
            self.request.sendall(answer(request_id, "SyntaxError"))
            return
        channel = self.channel(fields)
        served = channel in options.serve
        if kind == "RequestStatus":
            if served:
                self.request.sendall(answer(request_id, "Ready", "Description:Provider %d\r\n" % channel))
            else:
                self.request.sendall(answer(request_id, "ChannelNotAvailable"))
        elif kind == "SendMessage":
            if not fields.get("To"):
                self.request.sendall(answer(request_id, "SyntaxError"))
            elif not served:
                self.request.sendall(answer(request_id, "ChannelNotAvailable"))
            else:
                with LOCK, open(os.path.join(options.dir, "sent.txt"), "a", encoding="latin-1") as sent:
                    sent.write("%d\t%s\t%s\t%s\n" % (channel, fields["To"], fields.get("ServiceCenter", ""),
                                                     fields.get("Message", "").replace("\n", "\\n")))
                self.request.sendall(answer(request_id, "Successful"))
        elif kind == "GetMessage":
            line = next((l for l in read_inbox(options) if l.split("\t")[0] == str(channel)), None)
            if not served:
                self.request.sendall(answer(request_id, "ChannelNotAvailable"))
            elif line is None:
                self.request.sendall(answer(request_id, "NoMessageAvailable"))
            else:
                _, sender, message = (line.split("\t", 2) + ["", ""])[:3]
                delivered[request_id] = line
                self.request.sendall(answer(request_id, "Accepted"))
                time.sleep(0.3)
                self.request.sendall(answer(request_id, "ReceivedMessage", "From:%s\r\nMessage:%s\r\n" % (sender, message)))
        elif kind == "ReceivedMessageAck" and request_id in delivered:
            with LOCK:
                lines = read_inbox(options)
                if delivered[request_id] in lines:
                    lines.remove(delivered.pop(request_id))
                with open(os.path.join(options.dir, "inbox.txt"), "w", encoding="latin-1") as inbox:
                    inbox.writelines(l + "\n" for l in lines)
            self.request.sendall(answer(request_id, "Successful"))
        else:
            self.request.sendall(answer(request_id, "SyntaxError"))


def read_inbox(options):
    path = os.path.join(options.dir, "inbox.txt")
    if not os.path.exists(path):
        return []
    with open(path, encoding="latin-1") as inbox:
        return [l.rstrip("\r\n") for l in inbox if l.strip()]


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--dir", default=os.path.join(os.path.expanduser("~"), "SMSGateway"))
    parser.add_argument("--base-port", type=int, default=23)
    parser.add_argument("--serve", default="1,2", help="channels that answer Ready")
    options = parser.parse_args()
    options.serve = {int(c) for c in options.serve.split(",") if c}
    os.makedirs(options.dir, exist_ok=True)
    for channel in range(1, 31):
        server = Server(("127.0.0.1", options.base_port + channel - 1), Gateway)
        server.options, server.channel = options, channel
        threading.Thread(target=server.serve_forever, daemon=True).start()
    print("gateway stand-in on 127.0.0.1:%d-%d, files in %s" % (options.base_port, options.base_port + 29, options.dir), flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    main()
