#!/usr/bin/env python3
"""Stand-in for the registration server, for trying and testing TRUSTWIPE on this machine.

POST /Register takes a DeviceRequest JSON body and answers a RegisterResponse2 JSON body:
Result OK with a disposal number that this server assigns (the same one again for a known
DeviceID), NG when the company credentials are not its own, ERROR for a body it cannot read.
Listens on 127.0.0.1 only; numbers live in memory until it stops.
"""
import argparse
import json
from http.server import HTTPServer, BaseHTTPRequestHandler


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8780)
    parser.add_argument("--company", default="C0001")
    parser.add_argument("--credential", default="dummy")
    parser.add_argument("--response-ip", default="127.0.0.1")
    args = parser.parse_args()
    numbers = {}

    def register(body):
        try:
            request = json.loads(body)
            device = request.get("DeviceID")
        except (ValueError, AttributeError):
            return {"Result": "ERROR", "Message": "the body is not a JSON object"}
        if request.get("CompanyID") != args.company or request.get("CompanyCredential") != args.credential:
            return {"Result": "NG", "Message": "authentication failed"}
        if not device:
            return {"Result": "ERROR", "Message": "DeviceID is missing"}
        number = numbers.setdefault(device, "D%06d" % (len(numbers) + 1))
        return {"Result": "OK", "Message": "registered", "DisposalNumber": number,
                "ResponseIpAdd": args.response_ip, "QRScreenMsg": "Erasure registered",
                "QRScreenMsg2": "Registered on %DATE%", "QRScreenCode": "QR0"}

    class Handler(BaseHTTPRequestHandler):
        def do_POST(self):
            if self.path != "/Register":
                self.send_error(404)
                return
            body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
            reply = register(body)
            print("POST /Register", reply["Result"], reply.get("DisposalNumber", reply["Message"]), flush=True)
            data = json.dumps(reply).encode("utf-8")
            self.send_response(200)
            self.send_header("Content-Type", "application/json; charset=utf-8")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def log_message(self, format, *args):
            pass

    server = HTTPServer(("127.0.0.1", args.port), Handler)
    print("registration server stand-in on 127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
