# Stand-in for the updater's update server (see README, "Stand-ins"), written from
# lorvilor's ApiRequester and FormMain. It takes the check request (URL-safe Base64 of
# UTF-8 JSON, keyed by the hidden-string stand-in's placeholders "#n"), answers with the
# record of the package described on the command line, and serves that zip file.
import argparse, base64, json, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

# LocalizedStrings.Messages placeholders used as keys by the updater
OK, DATA, CODE = "#1142", "#352", "#1154"
SOFTID, SOFTNAME, PROCESS, VERCODE, VERNAME = "#76", "#92", "#112", "#138", "#156"
HARDCODE, HARDNAME, MODIFYID, MODIFYNOTE, SOFTENV = "#174", "#194", "#214", "#234", "#258"
TYPE, STATUS, NOTE, PATH, LENGTH, FORCE = "#422", "#434", "#450", "#474", "#486", "#502"


def encode(text):
    return base64.urlsafe_b64encode(text.encode("utf-8")).decode("ascii").rstrip("=")


def decode(text):
    text = text.strip()
    return base64.urlsafe_b64decode(text + "=" * (-len(text) % 4)).decode("utf-8")


class Handler(BaseHTTPRequestHandler):
    def __getattr__(self, name):
        # the updater's request method is a hidden string: answer the check on any method
        if name.startswith("do_"):
            return self.check
        raise AttributeError(name)

    def send(self, status, body, ctype):
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        zip_path = self.server.args.zip
        if self.path.lstrip("/") != os.path.basename(zip_path) or not os.path.isfile(zip_path):
            return self.send(404, b"not found", "text/plain")
        with open(zip_path, "rb") as f:
            self.send(200, f.read(), "application/zip")

    def check(self):
        args = self.server.args
        size = int(self.headers.get("Content-Length") or 0)
        request = json.loads(decode(self.rfile.read(size).decode("ascii")))
        soft = request.get(DATA) or {}
        if args.fail:
            answer = {OK: False, CODE: args.fail}
        else:
            answer = {OK: True, DATA: {
                SOFTID: soft.get(SOFTID, 0), SOFTNAME: args.softname, PROCESS: "",
                VERCODE: args.vercode, VERNAME: args.vername,
                HARDCODE: soft.get(HARDCODE, 0), HARDNAME: "",
                MODIFYID: soft.get(MODIFYID, 0), MODIFYNOTE: args.notes,
                SOFTENV: soft.get(SOFTENV, 0), TYPE: 0, STATUS: 0, NOTE: args.notes,
                PATH: "http://%s/%s" % (self.headers.get("Host"), os.path.basename(args.zip)),
                LENGTH: os.path.getsize(args.zip) if os.path.isfile(args.zip) else 0,
                FORCE: args.force}}
        self.send(200, encode(json.dumps(answer, ensure_ascii=False)).encode("ascii"), "text/plain")


def main():
    p = argparse.ArgumentParser(description="update server stand-in for lorvilor")
    p.add_argument("zip", help="the package (zip file) to offer")
    p.add_argument("--port", type=int, default=8765, help="0 picks a free port")
    p.add_argument("--vercode", type=int, required=True, help="version code of the package")
    p.add_argument("--vername", required=True, help="version name of the package")
    p.add_argument("--notes", default="", help="update notes")
    p.add_argument("--softname", default="")
    p.add_argument("--force", action="store_true", help="mark the update as forced")
    p.add_argument("--fail", type=int, default=0, help="refuse every check with this error code")
    args = p.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.args = args
    print("listening on http://127.0.0.1:%d/" % server.server_port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
