#!/usr/bin/env python3
# Stand-in for the program's update server (read by ZalneNex.Msg.NewVersionChecker): serves the
# files under a folder (version/Stromat.ini, version/feedback.jsp) over HTTP on this machine, as
# text with their length. The program finds it through its ini setting:
#   [update]
#   server=http://127.0.0.1:8765
# usage: update_server.py [port] [folder]   (folder defaults to this script's folder)
import http.server, os, sys

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
root = os.path.realpath(sys.argv[2] if len(sys.argv) > 2 else os.path.dirname(os.path.abspath(__file__)))


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.realpath(os.path.join(root, self.path.split('?')[0].lstrip('/')))
        if not path.startswith(root + os.sep) or not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


http.server.HTTPServer(('127.0.0.1', port), Handler).serve_forever()
