#!/usr/bin/env python3
"""Stand-in for the hosts that DesignSpace talks to over HTTP, which cannot be reached here:
the image hosts (i576.photobucket.com, img.youtube.com) and the layout upload server
(www.layoutuploads.example/upld_vars.php). The program reaches it as its HTTP proxy
(http_proxy=http://127.0.0.1:PORT), so the URLs in the code stay as they are.

GET  http://HOST/PATH   serves stubs/hosts/HOST/PATH, 404 when there is no such file.
POST .../upld_vars.php  checks the handshake and the login against stubs/accounts.txt and
                        stores the decoded layout variables in UPLOADS/<username>.txt.

Usage: hosts.py [PORT [UPLOADS]]; PORT 0 takes a free port. The port is printed on stdout."""
import hashlib, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
UPLOADS = sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, "uploads")
TYPES = {".png": "image/png", ".jpg": "image/jpeg", ".gif": "image/gif"}
# Tokens that GenerateRequestVars writes for characters that would break the form body.
TOKENS = [("[%nl%]", "\n"), ("[%sp%]", " "), ("[%aps%]", "'"), ("[%qt%]", '"'), ("[%amp%]", "&")]


def md5(text):
    return hashlib.md5(text.encode("utf-8")).hexdigest()


HANDSHAKE = md5("owner@layoutuploads.example" + md5("HANDSHAKE_SECRET"))


def accounts():
    with open(os.path.join(HERE, "accounts.txt"), encoding="utf-8") as f:
        return dict(line.strip().split(":", 1) for line in f if ":" in line and not line.startswith("#"))


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, kind="text/plain"):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlsplit(self.path)
        host = url.hostname or self.headers.get("Host", "").split(":")[0]
        path = os.path.normpath(os.path.join(HERE, "hosts", host, url.path.lstrip("/")))
        if not path.startswith(os.path.join(HERE, "hosts") + os.sep) or not os.path.isfile(path):
            return self.answer(404, b"Not found")
        with open(path, "rb") as f:
            self.answer(200, f.read(), TYPES.get(os.path.splitext(path)[1].lower(), "application/octet-stream"))

    def do_POST(self):
        if not urlsplit(self.path).path.endswith("/upld_vars.php"):
            return self.answer(404, b"Not found")
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("ascii")
        # The client does not URL-encode its fields; vars holds no '&' once encoded, so the body
        # splits on '&' into name=value pairs taken as they are.
        fields = dict(pair.split("=", 1) for pair in body.split("&") if "=" in pair)
        if fields.get("handshake") != HANDSHAKE:
            return self.answer(403, b"Bad handshake.")
        if "vars" not in fields:
            return self.answer(400, b"Missing layout variables.")
        user = fields.get("un", "")
        if not user or accounts().get(user) != fields.get("pw"):
            return self.answer(200, b"Invalid username/password.")
        text = fields["vars"]
        for token, char in TOKENS:
            text = text.replace(token, char)
        os.makedirs(UPLOADS, exist_ok=True)
        with open(os.path.join(UPLOADS, os.path.basename(user) + ".txt"), "w", encoding="utf-8") as f:
            f.write(text)
        self.answer(200, b"Layout uploaded successfully!")

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()
