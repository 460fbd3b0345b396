#!/usr/bin/env python3
"""Stand-in for the product maker's web servers (supportrobot, api, www and download .service.example)
and for the www.google.com reachability check, which can't be had here.

It listens on 127.0.0.1 as the HTTP proxy that Mono takes from http_proxy/https_proxy: absolute-URL
requests for http, CONNECT and then TLS (a certificate for *.service.example) for https.
Its answers are computed from the users file (id, name, country, drive serial, last login) and the
files folder; POSTs are kept in the received folder and answered with what was kept.
Usage: server.py PORT USERS_FILE FILES_FOLDER RECEIVED_FOLDER CERT_FILE KEY_FILE
"""
import http.server, itertools, os, re, ssl, sys, threading, urllib.parse

PORT, USERS, FILES, RECEIVED, CERT, KEY = sys.argv[1:7]
counter = itertools.count(1)
counter_lock = threading.Lock()
tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
tls.load_cert_chain(CERT, KEY)


def users():
    with open(USERS, encoding="utf-8") as f:
        rows = [line.rstrip("\n").split("\t") for line in f if line.strip() and not line.startswith("#")]
    return [dict(zip(("id", "name", "country", "serial", "last_login"), row)) for row in rows]


def find(**wanted):
    return next((u for u in users() if all(u[k].lower() == v.lower() for k, v in wanted.items())), None)


def answer_get(host, path, query, client):
    q = {k: v[0] for k, v in urllib.parse.parse_qs(query, keep_blank_values=True).items()}
    if host == "supportrobot.service.example" and path == "/db/index.php" and "adminby" in q:
        user = find(id=q.get("userid", ""))
        return 200, user["country"] if user else ""
    if host == "api.service.example" and path.lower() == "/getusername.aspx" and "Id" in q:
        user = find(id=q["Id"])
        return 200, user["name"] if user else "User not exists"
    if host == "www.service.example":
        if path.lower() == "/getusername.aspx" and "username" in q:
            user = find(name=q["username"])
            return 200, user["id"] if user else ""
        if path.lower() == "/getcomputerlastlogin.aspx":
            user = find(serial=q.get("serial", ""), name=q.get("login", ""))
            return 200, user["last_login"] if user else ""
        if path.lower() == "/init.aspx":
            return 200, "<html><body>InitComm#%s#</body></html>" % client
        if path.lower() == "/kgen.aspx":
            return 200, "wrong code"  # a removal password is a key: none is made here
    if host == "download.service.example":
        name = os.path.join(FILES, os.path.basename(path))
        if os.path.isfile(name):
            with open(name, "rb") as f:
                return 200, f.read()
    if host == "www.google.com" and path == "/":
        return 200, "ok"
    return 404, "not found"


def answer_post(body, content_type):
    with counter_lock:
        number = next(counter)
    os.makedirs(RECEIVED, exist_ok=True)
    with open(os.path.join(RECEIVED, "%04d.bin" % number), "wb") as f:
        f.write(body)
    boundary = re.search(r'boundary="?([^";]+)', content_type or "")
    if not content_type.startswith("multipart/form-data") or not boundary:
        return 200, "kept %d: body %d bytes" % (number, len(body))
    lines = ["kept %d:" % number]
    for part in body.split(b"--" + boundary.group(1).encode())[1:]:
        head, _, content = part.partition(b"\r\n\r\n")
        disposition = head.decode("utf-8", "replace")
        field = re.search(r'\bname="([^"]*)"', disposition)
        if not field:
            continue
        filename = re.search(r'filename="([^"]*)"', disposition)
        size = len(content[:-2] if content.endswith(b"\r\n") else content)
        lines.append("field %s%s: %d bytes" % (field.group(1), " file " + filename.group(1) if filename else "", size))
    return 200, "\n".join(lines)


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tunnel_host = None

    def target(self):
        url = urllib.parse.urlsplit(self.path)
        host = url.hostname or self.tunnel_host or (self.headers.get("Host") or "").split(":")[0]
        return host.lower(), url.path or "/", url.query

    def reply(self, status, body):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_CONNECT(self):
        self.send_response(200, "Connection established")
        self.end_headers()
        self.connection = tls.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb", buffering=0)
        self.tunnel_host = self.path.split(":")[0].lower()
        self.close_connection = False

    def do_GET(self):
        host, path, query = self.target()
        self.reply(*answer_get(host, path, query, self.client_address[0]))

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        self.reply(*answer_post(body, self.headers.get("Content-Type") or ""))

    def log_message(self, format, *args):
        sys.stderr.write("stub: %s %s\n" % (self.tunnel_host or "", format % args))


http.server.ThreadingHTTPServer(("127.0.0.1", int(PORT)), Handler).serve_forever()
