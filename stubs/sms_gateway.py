# Stand-in for the SMS gateway that ems_login_h5.aspx posts its codes to (web.config: SmsPostUrl).
# It sends nothing: each message is appended to the outbox file as "mobile<TAB>text", one line each.
# Answer: the count of messages sent, or -1 when smsMob or smsText is missing.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

OUTBOX = sys.argv[1] if len(sys.argv) > 1 else "/tmp/ems-sms-outbox.txt"


class Gateway(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = parse_qs(body)
        mobiles = [m for m in form.get("smsMob", [""])[0].split(",") if m]
        text = form.get("smsText", [""])[0]
        if mobiles and text:
            with open(OUTBOX, "a", encoding="utf-8") as outbox:
                for mobile in mobiles:
                    outbox.write(mobile + "\t" + text + "\n")
            answer = str(len(mobiles))
        else:
            answer = "-1"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.end_headers()
        self.wfile.write(answer.encode())


HTTPServer(("127.0.0.1", 8025), Gateway).serve_forever()
