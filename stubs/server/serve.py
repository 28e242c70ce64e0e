#!/usr/bin/env python3
"""Stand-in for the vendor's servers (update check, packages, translations, SDK-database service).

Serves the files under files/<host name>/ over HTTP (port 80) and HTTPS (port 443) on 127.0.0.1;
the code's host names point here through /etc/hosts (see ../stand-ins.sh). The licence files
(license.zip, devices.dat) belong to a licence server, which always refuses them.
Usage: serve.py CERTIFICATE KEY
"""
import os
import ssl
import sys
import threading
from functools import partial
from http.server import SimpleHTTPRequestHandler, ThreadingHTTPServer

FILES = os.path.join(os.path.dirname(os.path.abspath(__file__)), "files")
REFUSED = {"license.zip", "devices.dat"}


class Handler(SimpleHTTPRequestHandler):
    def translate_path(self, path):
        host = (self.headers.get("Host") or "").split(":")[0]
        return super().translate_path("/" + host + path)

    def do_GET(self):
        if self.path.split("?")[0].rsplit("/", 1)[-1] in REFUSED:
            self.send_error(403, "The licence server refuses this request")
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
