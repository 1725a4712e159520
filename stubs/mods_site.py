#!/usr/bin/env python3
"""Stand-in for the mods web site that the Downloader reads (this is not the real site).

An HTTP server on 127.0.0.1 that takes the absolute-URL requests a proxy gets
("GET http://mods.example/files/... HTTP/1.1") and answers each from the folder
mods.example/ beside this file, whatever the host, so the connection check's
addresses get the folder's listing. Point the program at it with
http_proxy=http://127.0.0.1:PORT.

Usage: mods_site.py [PORT]   (no PORT or 0: a free port). Prints the port it listens on.
"""
import functools
import http.server
import os
import sys
import urllib.parse


class ProxyRequestHandler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)


root = os.path.join(os.path.dirname(os.path.abspath(__file__)), "mods.example")
port = int(sys.argv[1]) if len(sys.argv) > 1 else 0
server = http.server.ThreadingHTTPServer(("127.0.0.1", port), functools.partial(ProxyRequestHandler, directory=root))
print(server.server_address[1], flush=True)
server.serve_forever()
