#!/usr/bin/env python3
# Stand-in of the maker's server (`python3 stubs/maker_server.py PORT`, on 127.0.0.1): the licence check, which
# always refuses; the latest version (the ProductVersion of the setup stand-in stubs/bin/Setup.exe) and that
# setup; the Chrome driver updater stand-in stubs/bin/ChromeDriverUpdater.exe and its ProductVersion.
import http.server, json, os, re, sys

BIN = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'bin')
FILES = {'/Products/Download': 'Setup.exe', '/updater/ChromeDriverUpdater.exe': 'ChromeDriverUpdater.exe'}


def read(name):
    return open(os.path.join(BIN, name), 'rb').read()


def version(name):
    return re.search('ProductVersion'.encode('utf-16le') + b'(?:\0\0)+((?:[^\0]\0)+)', read(name)).group(1).decode('utf-16le')


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = self.path.split('?')[0]
        if path.startswith('/licenses/'):
            body = json.dumps({'valid': False}).encode()
        elif path == '/Products/GetProductVersion':
            body = json.dumps({'version': version('Setup.exe')}).encode()
        elif path == '/updater/chromedriverupdater.txt':
            body = version('ChromeDriverUpdater.exe').encode()
        elif path in FILES:
            body = read(FILES[path])
        else:
            return self.send_error(404)
        self.send_response(200)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
