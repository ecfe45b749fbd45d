#!/usr/bin/env python3
"""Stand-in for the SMS supplier's HTTP interface (the 吉信通 interface SendMessage.SendMessageByJxt
calls), on 127.0.0.1. A POST of form fields id, name, psw, mobile and message is checked against
the account given on the command line; an accepted message is appended to the --out file as one
JSON line and answered "000/Send:1/sid:N", a refused one with the supplier's error code and text.

  python3 stubs/sms/sms_server.py --port 18087 --id 1001 --user demo --password demo --out sms.jsonl
"""
import argparse
import json
import re
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

MAX_LENGTH = 500


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=18087)
    ap.add_argument("--id", default="1001")
    ap.add_argument("--user", default="demo")
    ap.add_argument("--password", default="demo")
    ap.add_argument("--out", default="sms.jsonl")
    args = ap.parse_args()
    lock = threading.Lock()
    counter = [0]

    class Handler(BaseHTTPRequestHandler):
        def do_POST(self):
            body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode("utf-8")
            form = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()}
            if (form.get("id"), form.get("name"), form.get("psw")) != (args.id, args.user, args.password):
                answer = "-01/帐号或密码错误"
            elif not re.fullmatch(r"1\d{10}", form.get("mobile", "")):
                answer = "-02/手机号码格式错误"
            elif not form.get("message", "").strip():
                answer = "-03/短信内容为空"
            elif len(form["message"]) > MAX_LENGTH:
                answer = "-04/短信内容过长"
            else:
                with lock:
                    counter[0] += 1
                    with open(args.out, "a", encoding="utf-8") as f:
                        f.write(json.dumps({"mobile": form["mobile"], "message": form["message"],
                                            "time": time.strftime("%Y-%m-%d %H:%M:%S")}, ensure_ascii=False) + "\n")
                    answer = "000/Send:1/sid:%d" % counter[0]
            data = answer.encode("utf-8")
            self.send_response(200)
            self.send_header("Content-Type", "text/plain; charset=utf-8")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def log_message(self, *a):
            pass

    ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
