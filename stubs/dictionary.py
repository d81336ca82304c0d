# Stand-in for the online dictionary: answers GET /<word> from its own few words, in the JSON shape the program reads.
import json, sys, urllib.parse
from http.server import BaseHTTPRequestHandler, HTTPServer

WORDS = {
    "book": "A set of printed pages bound together.",
    "page": "One side of a sheet of paper in a book.",
    "word": "A unit of language that carries meaning.",
    "letter": "A sign that stands for a sound in writing.",
}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        word = urllib.parse.unquote_plus(self.path.lstrip("/")).lower()
        if word not in WORDS:
            self.send_error(404)
            return
        body = json.dumps([{"word": word, "meanings": [{"definitions": [{"definition": WORDS[word]}]}]}]).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
print(f"http://127.0.0.1:{server.server_port}/", flush=True)
server.serve_forever()
