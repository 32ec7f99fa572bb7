# A plain stand-in for the school's web server: python3 stubs/school.py PORT FILE answers every GET on 127.0.0.1:PORT with FILE.
import http.server, sys

class Handler(http.server.BaseHTTPRequestHandler):
	def do_GET(self):
		body = open(sys.argv[2], 'rb').read()
		self.send_response(200)
		self.send_header('Content-Length', str(len(body)))
		self.end_headers()
		self.wfile.write(body)

http.server.HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
