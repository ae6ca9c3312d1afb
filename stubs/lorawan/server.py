#!/usr/bin/env python3
"""Stand-in for the LoRaWAN web service behind ApiRequests (a server that commands other machines,
so it is not rebuilt). It takes POST requests with the form fields devEui and data (hex bytes),
prints each queued request as "DevEUI hex" and appends it to a file, and answers 200; a request
without a DevEUI or data gets 400.

    python3 stubs/lorawan/server.py [port] [log file]    (defaults: 8090, lorawan-queue.log)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8090
LOG = sys.argv[2] if len(sys.argv) > 2 else "lorawan-queue.log"


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()
        form = parse_qs(body)
        dev_eui = form.get("devEui", [""])[0]
        data = form.get("data", [""])[0]
        if not dev_eui or not data:
            self.send_response(400)
            self.end_headers()
            return
        line = dev_eui + " " + data.upper()
        print(line, flush=True)
        with open(LOG, "a") as log:
            log.write(line + "\n")
        self.send_response(200)
        self.end_headers()


HTTPServer(("localhost", PORT), Handler).serve_forever()
