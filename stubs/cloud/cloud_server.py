#!/usr/bin/env python3
"""Stand-in for the member cloud (the host CloudMemberService.PageMemberAccount posts to), on
127.0.0.1. A POST to /member/system-service/app/user/member/pageBranchMemberAccount carries
{"merchantId": N, "data": Base64 AES-CBC/PKCS7 text}; the data is opened with that merchant's key
and offset (their UTF-8 bytes are the AES key and IV) and answered with a CloudPageResponse of the
merchant's own accounts (returnCode 1000; the page comes from paramData, which the client sends as
JSON text: current/size, default 1/10), or an error message for an unknown merchant or an envelope
it cannot open. Merchants, keys and accounts come from the JSON file given by --data (see
merchants.json). Needs the `cryptography` package (pip, or Debian's python3-cryptography).

  python3 stubs/cloud/cloud_server.py --port 18090 --data stubs/cloud/merchants.json
"""
import argparse
import base64
import json
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

from cryptography.hazmat.primitives import padding
from cryptography.hazmat.primitives.ciphers import Cipher, algorithms, modes

PATH = "/member/system-service/app/user/member/pageBranchMemberAccount"


def open_envelope(data, key, offset):
    dec = Cipher(algorithms.AES(key.encode()), modes.CBC(offset.encode())).decryptor()
    unpad = padding.PKCS7(128).unpadder()
    plain = dec.update(base64.b64decode(data)) + dec.finalize()
    return json.loads(unpad.update(plain) + unpad.finalize())


def answer(body, merchants):
    envelope = json.loads(body)
    merchant = merchants.get(str(envelope.get("merchantId")))
    if merchant is None:
        return {"returnCode": 1001, "message": "商户不存在"}
    try:
        param = open_envelope(envelope["data"], merchant["key"], merchant["offset"])["paramData"]
        param = json.loads(param) if isinstance(param, str) else param or {}  # the client sends it as JSON text
    except Exception:
        return {"returnCode": 1002, "message": "数据解密失败"}
    current, size = int(param.get("current", 1)), int(param.get("size", 10))
    accounts = merchant["accounts"]
    return {"returnCode": 1000, "message": "成功", "current": current, "size": size,
            "total": len(accounts), "records": accounts[(current - 1) * size:current * size]}


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("--port", type=int, default=18090)
    ap.add_argument("--data", default="stubs/cloud/merchants.json")
    args = ap.parse_args()
    with open(args.data, encoding="utf-8") as f:
        merchants = json.load(f)

    class Handler(BaseHTTPRequestHandler):
        def do_POST(self):
            if self.path != PATH:
                self.send_error(404)
                return
            try:
                res = answer(self.rfile.read(int(self.headers.get("Content-Length", 0))), merchants)
            except ValueError:
                res = {"returnCode": 1003, "message": "请求格式错误"}
            out = json.dumps(res, ensure_ascii=False).encode("utf-8")
            self.send_response(200)
            self.send_header("Content-Type", "application/json; charset=utf-8")
            self.send_header("Content-Length", str(len(out)))
            self.end_headers()
            self.wfile.write(out)

        def log_message(self, *a):
            pass

    ThreadingHTTPServer(("127.0.0.1", args.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
