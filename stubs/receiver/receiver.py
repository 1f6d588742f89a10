#!/usr/bin/python3
# Stand-in for a satellite receiver (a device, not rebuilt): an FTP server and a telnet listener on 127.0.0.1.
# The FTP root ROOT gets the folders the default settings name: /var/tuxbox/config/ (UFS910 raw),
# /etc/enigma2/ and /etc/tuxbox/ (Enigma2), /var/etc/ (UFS922), /mnt/settings/ and
# /mnt/swapextensions/titanpicons/ (Titan), /var/tuxbox/config/zapit/ (NeutrinoHD).
# The telnet listener asks "login: " and "Password: ", then answers each command with the prompt "# " and
# appends it as one line to the log; "reboot" closes the connection. A wrong login gets "Login incorrect".
# Start (needs Debian's python3-pyftpdlib):
#   /usr/bin/python3 stubs/receiver/receiver.py ROOT FTP_PORT TELNET_PORT [--user root] [--password kathrein] [--log FILE]
#       [--quit-on-eof]
# It prints "ready" once both ports listen, and runs until killed (or, with --quit-on-eof, until its stdin closes).
import argparse
import logging
import os
import socketserver
import sys
import threading

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

FOLDERS = ["var/tuxbox/config/zapit", "etc/enigma2", "etc/tuxbox", "var/etc",
           "mnt/settings", "mnt/swapextensions/titanpicons"]

parser = argparse.ArgumentParser()
parser.add_argument("root")
parser.add_argument("ftp_port", type=int)
parser.add_argument("telnet_port", type=int)
parser.add_argument("--user", default="root")
parser.add_argument("--password", default="kathrein")
parser.add_argument("--log", help="file the telnet commands are appended to (default: stdout)")
parser.add_argument("--quit-on-eof", action="store_true", help="exit when stdin closes (the starting process ended)")
args = parser.parse_args()

for folder in FOLDERS:
    os.makedirs(os.path.join(args.root, folder), exist_ok=True)
log_lock = threading.Lock()


def record(command):
    with log_lock:
        out = open(args.log, "a") if args.log else sys.stdout
        out.write(command + "\n")
        out.flush()
        if args.log:
            out.close()


class TelnetSession(socketserver.StreamRequestHandler):
    def ask(self, prompt):
        self.wfile.write(prompt.encode("latin-1"))
        return self.rfile.readline().decode("latin-1").strip("\r\n")

    def handle(self):
        user = self.ask("receiver login: ")
        password = self.ask("Password: ")
        if user != args.user or password != args.password:
            self.wfile.write(b"Login incorrect\r\n")
            return
        self.wfile.write(b"\r\n# ")
        while True:
            line = self.rfile.readline()
            if not line:
                return
            command = line.decode("latin-1").strip("\r\n")
            record(command)
            if command == "reboot":
                return
            self.wfile.write(b"\r\n# ")


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer.daemon_threads = True
telnet = socketserver.ThreadingTCPServer(("127.0.0.1", args.telnet_port), TelnetSession)
threading.Thread(target=telnet.serve_forever, daemon=True).start()

logging.basicConfig(level=logging.WARNING)
authorizer = DummyAuthorizer()
authorizer.add_user(args.user, args.password, args.root, perm="elradfmwMT")
FTPHandler.authorizer = authorizer
FTPHandler.auth_failed_timeout = 0
ftp = FTPServer(("127.0.0.1", args.ftp_port), FTPHandler)
if args.quit_on_eof:
    threading.Thread(target=lambda: (sys.stdin.read(), os._exit(0)), daemon=True).start()
print("ready", flush=True)
ftp.serve_forever()
