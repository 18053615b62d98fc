#!/usr/bin/env python3
"""Stand-in server: a small local HTTP server in place of the outside services these tools call.
It is not the vendor's service, and grants nothing they would.

- Licence server, reached through the licence proxy setting (requests carry the full address):
  answers the ping, refuses every trial, check, migration and volume-licensing request, and its
  activation page carries no licence.

Usage: standin-server.py [--port 8080] [--parent PID]
"""
import argparse
import os
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

LICENCE_REFUSAL = "ERROR=LI-STANDIN-REFUSED The stand-in licence server grants no licence"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.route()

    def do_POST(self):
        self.route()

    def route(self):
        path = urlsplit(self.path).path
        if path == "/licensing/ping":
            self.answer(200, "text/plain", "OK")
        elif path.startswith(("/licensing/activation/", "/licensing/rehost/")):
            self.answer(200, "text/html", "<html><body><p>The stand-in licence server issues no licence.</p></body></html>")
        elif path.startswith(("/licensing/", "/vl/")):
            # The licence API reports a refusal as an internal server error carrying the reason.
            self.answer(500, "text/plain", LICENCE_REFUSAL)
        else:
            self.answer(404, "text/plain", "Not found")

    def answer(self, status, content_type, text):
        body = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type + "; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def watch_parent(pid, server):
    while True:
        time.sleep(1)
        try:
            os.kill(pid, 0)
        except OSError:
            server.shutdown()
            return


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
    parser.add_argument("--port", type=int, default=8080)
    parser.add_argument("--parent", type=int, help="stop once this process has ended")
    options = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", options.port), Handler)
    if options.parent:
        threading.Thread(target=watch_parent, args=(options.parent, server), daemon=True).start()
    print("stand-in server listening on 127.0.0.1:%d" % options.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
