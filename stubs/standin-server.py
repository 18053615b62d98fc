#!/usr/bin/env python3
"""Stand-in server: a small local HTTP server in place of the outside services these tools call.
It is not the vendor's service, and grants nothing they would.

- Licence server, reached through the licence proxy setting (requests carry the full address):
  answers the ping, refuses every trial, check, migration and volume-licensing request, and its
  activation page carries no licence.
- SMS gateway, the Twilio REST API's Messages resource (POST /2010-04-01/Accounts/SID/Messages.json):
  checks the account and its credentials (--twilio-account SID:TOKEN) and the numbers as the real
  API does, keeps each message it accepts (one JSON object a line in --messages) and answers with
  the real API's status codes and JSON.
- RDS-Knight update server: GET /rdsknight/latestversion answers the latest version number
  (--latest-version) as plain text.

Usage: standin-server.py [--port 8080] [--parent PID] [--twilio-account SID:TOKEN ...]
                         [--messages messages.jsonl] [--latest-version 1.0]
"""
import argparse
import base64
import datetime
import json
import os
import re
import uuid
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

LICENCE_REFUSAL = "ERROR=LI-STANDIN-REFUSED The stand-in licence server grants no licence"
E164 = re.compile(r"^\+[1-9][0-9]{1,14}$")
MESSAGES_PATH = re.compile(r"^/2010-04-01/Accounts/([^/]+)/Messages\.json$")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.route()

    def do_POST(self):
        self.route()

    def route(self):
        path = urlsplit(self.path).path
        messages = MESSAGES_PATH.match(path)
        if messages and self.command == "POST":
            self.send_sms(messages.group(1))
        elif path == "/rdsknight/latestversion":
            self.answer(200, "text/plain", self.server.latest_version)
        elif path == "/licensing/ping":
            self.answer(200, "text/plain", "OK")
        elif path.startswith(("/licensing/activation/", "/licensing/rehost/")):
            self.answer(200, "text/html", "<html><body><p>The stand-in licence server issues no licence.</p></body></html>")
        elif path.startswith(("/licensing/", "/vl/")):
            # The licence API reports a refusal as an internal server error carrying the reason.
            self.answer(500, "text/plain", LICENCE_REFUSAL)
        else:
            self.answer(404, "text/plain", "Not found")

    def send_sms(self, account):
        token = self.server.accounts.get(account)
        authorization = self.headers.get("Authorization", "")
        expected = "Basic " + base64.b64encode(("%s:%s" % (account, token)).encode()).decode()
        if token is None or authorization != expected:
            return self.answer_json(401, {"code": 20003, "message": "Authenticate", "more_info": "https://www.twilio.com/docs/errors/20003", "status": 401})
        length = int(self.headers.get("Content-Length", 0))
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("utf-8"), keep_blank_values=True).items()}
        to, sender, body = form.get("To", ""), form.get("From", ""), form.get("Body", "")
        if not E164.match(to):
            return self.answer_json(400, {"code": 21211, "message": "The 'To' number %s is not a valid phone number." % to, "more_info": "https://www.twilio.com/docs/errors/21211", "status": 400})
        if not E164.match(sender):
            return self.answer_json(400, {"code": 21212, "message": "The 'From' number %s is not a valid phone number, shortcode, or alphanumeric sender ID." % sender, "more_info": "https://www.twilio.com/docs/errors/21212", "status": 400})
        if not body:
            return self.answer_json(400, {"code": 21602, "message": "Message body is required.", "more_info": "https://www.twilio.com/docs/errors/21602", "status": 400})
        sid = "SM" + uuid.uuid4().hex
        now = datetime.datetime.now(datetime.timezone.utc).strftime("%a, %d %b %Y %H:%M:%S +0000")
        message = {"sid": sid, "account_sid": account, "to": to, "from": sender, "body": body, "status": "queued",
                   "num_segments": "1", "direction": "outbound-api", "api_version": "2010-04-01",
                   "date_created": now, "date_updated": now, "date_sent": None, "error_code": None, "error_message": None,
                   "uri": "/2010-04-01/Accounts/%s/Messages/%s.json" % (account, sid)}
        if self.server.messages:
            with open(self.server.messages, "a", encoding="utf-8") as kept:
                kept.write(json.dumps(message) + "\n")
        self.answer_json(201, message)

    def answer_json(self, status, value):
        self.answer(status, "application/json", json.dumps(value))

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
    parser.add_argument("--twilio-account", action="append", default=[], metavar="SID:TOKEN")
    parser.add_argument("--messages", help="file that keeps the accepted messages")
    parser.add_argument("--latest-version", default="1.0", help="version the update server announces")
    options = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", options.port), Handler)
    server.accounts = dict(account.split(":", 1) for account in options.twilio_account)
    server.messages = options.messages
    server.latest_version = options.latest_version
    if options.parent:
        threading.Thread(target=watch_parent, args=(options.parent, server), daemon=True).start()
    print("stand-in server listening on 127.0.0.1:%d" % options.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
