#!/bin/bash
# Stand-in for the update server updates.example: serves releases/ beside this script over HTTPS on
# 127.0.0.1:443 under that name, with a self-signed certificate that this machine trusts. Run as root.
set -euo pipefail
cd "$(dirname "$0")"

mcs -out:releases/personal/setup.exe setup.cs
grep -q ' updates.example$' /etc/hosts || echo '127.0.0.1 updates.example' >> /etc/hosts
if [ ! -f /tmp/updates.example.key ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=updates.example \
    -addext subjectAltName=DNS:updates.example -keyout /tmp/updates.example.key -out /tmp/updates.example.crt
  cp /tmp/updates.example.crt /usr/local/share/ca-certificates/updates.example.crt
  update-ca-certificates
fi

exec /usr/bin/python3 -c '
import http.server, ssl
server = http.server.ThreadingHTTPServer(("127.0.0.1", 443), http.server.SimpleHTTPRequestHandler)
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain("/tmp/updates.example.crt", "/tmp/updates.example.key")
server.socket = context.wrap_socket(server.socket, server_side=True)
server.serve_forever()
'
