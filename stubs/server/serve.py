#!/usr/bin/env python3
"""Stand-in for the vendor's servers (update check, packages, translations, SDK-database service).

Serves the files under files/<host name>/ over HTTP (port 80) and HTTPS (port 443) on 127.0.0.1;
the code's host names point here through /etc/hosts (see ../stand-ins.sh). The SDK-database
service (/api/v1/sdk/<SDK version>) computes its answer from the database installers held under
files/packages.vendor.example/databases/<SDK version>/. The licence files
(license.zip, devices.dat) belong to a licence server, which always refuses them.
Usage: serve.py CERTIFICATE KEY
"""
import json
import os
import ssl
import sys
import threading
from functools import partial
from urllib.parse import quote, unquote
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer

FILES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "files")
REFUSED = {"license.zip", "devices.dat"}
DATABASES = os.path.join(FILES, "packages.vendor.example", "databases")


def version_of(name):
    """The version in a database installer's name, e.g. DocumentsDatabase-6.9.1.0.exe."""
    return name.rsplit("-", 1)[-1][:-len(".exe")]


def database_reply(sdk_version):
    """The SDK-database service's answer: the database installers held for the SDK version, the
    newest of them as the listing."""
    folder = os.path.join(DATABASES, sdk_version)
    names = os.listdir(folder) if sdk_version and os.path.isdir(folder) else []
    names.sort(key=lambda name: [int(part) for part in version_of(name).split(".")])
    documents = [{"version": version_of(name),
                  "url": "https://packages.vendor.example/databases/%s/%s" % (sdk_version, quote(name))}
                 for name in names]
    if not documents:
        return {"success": "false", "message": "No database for SDK version " + sdk_version, "listing": None, "database": []}
    return {"success": "true", "message": "", "listing": documents[-1], "database": documents}


class Handler(SimpleHTTPRequestHandler):
    def translate_path(self, path):
        host = (self.headers.get("Host") or "").split(":")[0]
        return super().translate_path("/" + host + path)

    def do_GET(self):
        if self.path.split("?")[0].rsplit("/", 1)[-1] in REFUSED:
            self.send_error(403, "The licence server refuses this request")
            return
        if self.headers.get("Host", "").split(":")[0] == "api.vendor.example" and self.path.startswith("/api/v1/sdk/"):
            body = json.dumps(database_reply(unquote(self.path[len("/api/v1/sdk/"):]))).encode()
            self.send_response(200)
            self.send_header("Content-Type", "application/json")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)
            return
        super().do_GET()


def main():
    certificate, key = sys.argv[1:3]
    handler = partial(Handler, directory=FILES)
    https = ThreadingHTTPServer(("127.0.0.1", 443), handler)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(certificate, key)
    https.socket = context.wrap_socket(https.socket, server_side=True)
    threading.Thread(target=https.serve_forever, daemon=True).start()
    ThreadingHTTPServer(("127.0.0.1", 80), handler).serve_forever()


if __name__ == "__main__":
    main()
