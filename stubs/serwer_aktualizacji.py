#!/usr/bin/env python3
"""Stand-in for the author's update server, which cannot be reached from this machine.

Listens on 127.0.0.1 and answers the program's GET of .../download/ver.xml (it arrives here
through the http_proxy setting) with the version file, read anew on each request.
Usage: serwer_aktualizacji.py [port [version file]]; defaults 8765 and ver.xml beside this file.
"""
import http.server
import os
import sys

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
PLIK = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "ver.xml")


class Obsluga(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.endswith("/download/ver.xml"):
            self.send_error(404)
            return
        with open(PLIK, "rb") as plik:
            dane = plik.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml")
        self.send_header("Content-Length", str(len(dane)))
        self.end_headers()
        self.wfile.write(dane)


http.server.HTTPServer(("127.0.0.1", PORT), Obsluga).serve_forever()
