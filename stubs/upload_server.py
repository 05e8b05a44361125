"""Stand-in for the upload server, which can't be had here: not the real server.

    /usr/bin/python3 stubs/upload_server.py FOLDER USERNAME PASSWORD

Listens on 127.0.0.1 only, on the ports that the program's settings name by default:
- HTTP on 8021: a POST with form fields pmid and pswd answers "code|time|token|result".
  The one account gets code 0 and a fresh random token; anything else gets code 1, no token
  and the reason.
- FTP on 2121 (pyftpdlib): lets in USERNAME with a token that the HTTP side gave out, and
  stores the uploads in FOLDER.
Runs until it is stopped.
"""
import http.server
import secrets
import sys
import threading
import time
import urllib.parse

from pyftpdlib.authorizers import AuthenticationFailed, DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

HOST, HTTP_PORT, FTP_PORT = "127.0.0.1", 8021, 2121
folder, username, password = sys.argv[1:4]
tokens = set()


class TokenHandler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()
        form = urllib.parse.parse_qs(body)
        now = time.strftime("%Y-%m-%d %H:%M:%S")
        if form.get("pmid") == [username] and form.get("pswd") == [password]:
            token = secrets.token_hex(16)
            tokens.add(token)
            answer = "0|%s|%s|Logged in" % (now, token)
        else:
            answer = "1|%s||Wrong username or password" % now
        data = answer.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


class TokenAuthorizer(DummyAuthorizer):
    def validate_authentication(self, user, token, handler):
        if user != username or token not in tokens:
            raise AuthenticationFailed("Wrong username or connection token")


class UploadHandler(FTPHandler):
    def ftp_SIZE(self, path):
        # FtpWebRequest asks SIZE before it switches to binary; answer it in any mode.
        kept, self._current_type = self._current_type, "i"
        try:
            return FTPHandler.ftp_SIZE(self, path)
        finally:
            self._current_type = kept


authorizer = TokenAuthorizer()
authorizer.add_user(username, "", folder, perm="elradfmw")
UploadHandler.authorizer = authorizer
http_server = http.server.ThreadingHTTPServer((HOST, HTTP_PORT), TokenHandler)
threading.Thread(target=http_server.serve_forever, daemon=True).start()
FTPServer((HOST, FTP_PORT), UploadHandler).serve_forever()
