#!/usr/bin/env python3
"""Stand-in for the licence server (not the real one): answers every query with an empty body,
i.e. no row for any serial key, so the program stays unlicensed. Each query is logged to stderr.

Usage: server.py [PORT]   (default 8765, bound to 127.0.0.1)
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote_plus


class Refusing(BaseHTTPRequestHandler):
    def do_GET(self):
        sys.stderr.write("licence query: %s\n" % unquote_plus(self.path))
        sys.stderr.flush()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", "0")
        self.end_headers()

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    HTTPServer(("127.0.0.1", port), Refusing).serve_forever()
