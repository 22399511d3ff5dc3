#!/usr/bin/env python3
# Stand-in for the vendor's web site (www.carbook.example): serves the files of this folder (or of
# the folder given second) on 127.0.0.1 for GET and POST. The program reaches it through its
# http_proxy setting, so the request line carries the absolute address; only its path is used.
import http.server, os, sys, urllib.parse

root = sys.argv[2] if len(sys.argv) > 2 else os.path.dirname(os.path.abspath(__file__))


class Site(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.join(root, urllib.parse.urlsplit(self.path).path.lstrip('/'))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    do_POST = do_GET


http.server.HTTPServer(('127.0.0.1', int(sys.argv[1])), Site).serve_forever()
