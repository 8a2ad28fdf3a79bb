#!/usr/bin/env python3
"""Stand-in for the mail server the program sends its notices through (send_mail, MainForm.ImportMailCalibration.cs:
smtp.gmail.com, port 587, STARTTLS, AUTH with the sender's address and a password).

  smtp.py [--port 587] [--dir /var/lib/stand-in-servers/mail]

Run stubs/servers/setup.sh once first: it points smtp.gmail.com at 127.0.0.1 and makes the certificate this
server shows (STANDIN_DIR, default /var/lib/stand-in-servers) trusted by Mono. The server speaks the part of
SMTP a client needs (EHLO/HELO, STARTTLS, AUTH LOGIN/PLAIN, MAIL, RCPT, DATA, RSET, NOOP, QUIT), accepts any
login, and writes each message it accepts as NNNN.txt in --dir: the envelope, then the decoded subject and
text, so a test or a person can read it. It sends nothing on.
"""
import argparse, base64, email, email.policy, os, socketserver, ssl

STANDIN_DIR = os.environ.get("STANDIN_DIR", "/var/lib/stand-in-servers")


class Session(socketserver.StreamRequestHandler):
    def reply(self, line):
        self.wfile.write((line + "\r\n").encode())
        self.wfile.flush()

    def line(self):
        data = self.rfile.readline(100000)
        if not data:
            raise EOFError
        return data.decode("latin-1").rstrip("\r\n")

    def handle(self):
        env = {"auth": "", "from": "", "to": []}
        tls = False
        self.reply("220 stand-in ESMTP ready")
        try:
            while True:
                cmd = self.line()
                verb = cmd.split(" ")[0].upper()
                if verb in ("EHLO", "HELO"):
                    ext = ["AUTH LOGIN PLAIN", "8BITMIME"] if tls else ["STARTTLS", "8BITMIME"]
                    if verb == "HELO":
                        self.reply("250 stand-in")
                    else:
                        for x in ["stand-in"] + ext[:-1]:
                            self.reply("250-" + x)
                        self.reply("250 " + ext[-1])
                elif verb == "STARTTLS" and not tls:
                    self.reply("220 go ahead")
                    self.request = self.server.tls.wrap_socket(self.request, server_side=True)
                    self.rfile = self.request.makefile("rb")
                    self.wfile = self.request.makefile("wb")
                    tls = True
                elif verb == "AUTH" and tls:
                    parts = cmd.split(" ")
                    if parts[1].upper() == "PLAIN":
                        if len(parts) < 3:
                            self.reply("334 ")
                            parts.append(self.line())
                        env["auth"] = base64.b64decode(parts[2]).split(b"\0")[1].decode()
                    else:
                        self.reply("334 VXNlcm5hbWU6")
                        env["auth"] = base64.b64decode(self.line()).decode()
                        self.reply("334 UGFzc3dvcmQ6")
                        self.line()
                    self.reply("235 accepted")
                elif verb == "MAIL":
                    env["from"], env["to"] = cmd.split(":", 1)[1].strip(), []
                    self.reply("250 ok")
                elif verb == "RCPT":
                    env["to"].append(cmd.split(":", 1)[1].strip())
                    self.reply("250 ok")
                elif verb == "DATA":
                    self.reply("354 end with <CRLF>.<CRLF>")
                    lines = []
                    while True:
                        l = self.line()
                        if l == ".":
                            break
                        lines.append(l[1:] if l.startswith(".") else l)
                    self.store(env, "\r\n".join(lines) + "\r\n")
                    self.reply("250 stored")
                elif verb in ("RSET", "NOOP"):
                    self.reply("250 ok")
                elif verb == "QUIT":
                    self.reply("221 bye")
                    return
                else:
                    self.reply("502 not here")
        except (EOFError, ConnectionError, ssl.SSLError):
            pass

    def store(self, env, raw):
        msg = email.message_from_string(raw, policy=email.policy.default)
        part = msg.get_body(("plain",)) or msg
        text = "".join(["TLS: yes\n", "AUTH: %s\n" % env["auth"], "MAIL FROM: %s\n" % env["from"],
                        "RCPT TO: %s\n" % ", ".join(env["to"]), "Subject: %s\n" % msg["Subject"], "\n",
                        part.get_content().replace("\r\n", "\n")])
        with self.server.lock:
            os.makedirs(self.server.dir, exist_ok=True)
            n = len([f for f in os.listdir(self.server.dir) if f.endswith(".txt")]) + 1
            path = os.path.join(self.server.dir, "%04d.txt" % n)
            with open(path, "w") as f:
                f.write(text)
        print("stored", path, flush=True)


def main():
    import threading
    ap = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    ap.add_argument("--port", type=int, default=587)
    ap.add_argument("--dir", default=os.path.join(STANDIN_DIR, "mail"), help="where messages are written")
    a = ap.parse_args()
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("127.0.0.1", a.port), Session)
    server.daemon_threads = True
    server.dir, server.lock = a.dir, threading.Lock()
    server.tls = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    # The client (Mono's SmtpClient) offers TLS 1.0 by default (ServicePointManager.SecurityProtocol).
    server.tls.minimum_version = ssl.TLSVersion.MINIMUM_SUPPORTED
    server.tls.set_ciphers("DEFAULT:@SECLEVEL=0")
    server.tls.load_cert_chain(os.path.join(STANDIN_DIR, "server.crt"), os.path.join(STANDIN_DIR, "server.key"))
    print("smtp stand-in on 127.0.0.1:%d, mail in %s" % (a.port, a.dir), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
