# Stand-in for WhatsApp Web (python3 stdlib): main page, chat opened by /send?phone=&text=, send
# button, attach menu with a file input per type, invalid-number popup. Numbers on WhatsApp are read
# from whatsapp_numbers.txt; each message sent is logged to /tmp/whatsapp_web_PORT.log as
# number<TAB>text<TAB>file (type).
import email, html, os, sys, urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PORT = int(sys.argv[1])
NUMBERS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "whatsapp_numbers.txt")
LOG = "/tmp/whatsapp_web_%d.log" % PORT
CHAT = """<footer><form method=post action=/send><input type=hidden name=phone value="%s">
<textarea name=text>%s</textarea><button data-icon=send>Send</button></form>
<span data-icon=clip onclick="menu.hidden=false">Attach</span>
<form id=menu hidden method=post action=/attach enctype=multipart/form-data><input type=hidden name=phone value="%s">
<input type=file name=Documents accept="*" onchange="sendfile.hidden=false">
<input type=file name="Photos &amp; Videos" accept="image/*,video/mp4,video/3gpp" onchange="sendfile.hidden=false">
<button id=sendfile hidden data-icon=send>Send</button></form></footer>"""


class Handler(BaseHTTPRequestHandler):
    def page(self, body):
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.end_headers()
        self.wfile.write(("<!DOCTYPE html><title>WhatsApp</title><div id=side>Chats</div>" + body).encode())

    def chat(self, phone, text="", sent=""):
        if phone not in open(NUMBERS).read().split():
            return self.page("<div data-animate-modal-popup>Phone number shared via url is invalid.<button>OK</button></div>")
        e = html.escape
        self.page("<div class=message-out>%s</div>" % e(sent) + CHAT % (e(phone), e(text), e(phone)))

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        q = urllib.parse.parse_qs(url.query)
        if url.path == "/send":
            return self.chat(q.get("phone", [""])[0], q.get("text", [""])[0])
        self.page("")

    def do_POST(self):
        body = self.rfile.read(int(self.headers["Content-Length"]))
        if self.path == "/send":
            f = {k: v[0] for k, v in urllib.parse.parse_qs(body.decode(), keep_blank_values=True).items()}
            phone, text, file = f["phone"], f["text"], ""
        else:
            msg = email.message_from_bytes(b"Content-Type: " + self.headers["Content-Type"].encode() + b"\r\n\r\n" + body)
            parts = {p.get_param("name", header="content-disposition"): p for p in msg.get_payload()}
            phone, text = parts.pop("phone").get_payload(), ""
            file = next("%s (%s)" % (p.get_filename(), n) for n, p in parts.items() if p.get_filename())
        with open(LOG, "a") as log:
            log.write("%s\t%s\t%s\n" % (phone, text.replace("\r", "").replace("\n", "\\n"), file))
        self.chat(phone, sent=text or file)


ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
