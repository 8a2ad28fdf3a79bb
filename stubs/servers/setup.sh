#!/bin/sh
# Sets this machine up for the stand-in servers (smtp.py, updates.py), as root:
# - /etc/hosts: the host names the program uses (smtp.gmail.com, www.updates-a.example, www.updates-b.example)
#   go to 127.0.0.1, so nothing reaches the network;
# - a certificate authority and a certificate for smtp.gmail.com in STANDIN_DIR (default
#   /var/lib/stand-in-servers), made once; the authority is added to the system's list
#   (/usr/local/share/ca-certificates, update-ca-certificates), whose Debian hook copies it into Mono's
#   certificate store (cert-sync), so the program's SmtpClient trusts smtp.py.
set -e
DIR=${STANDIN_DIR:-/var/lib/stand-in-servers}
mkdir -p "$DIR"
if [ ! -f "$DIR/server.crt" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Stand-in servers CA" \
    -keyout "$DIR/ca.key" -out "$DIR/ca.crt" 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=smtp.gmail.com" -keyout "$DIR/server.key" -out "$DIR/server.csr" 2>/dev/null
  printf 'subjectAltName=DNS:smtp.gmail.com\nextendedKeyUsage=serverAuth\n' > "$DIR/server.ext"
  openssl x509 -req -in "$DIR/server.csr" -CA "$DIR/ca.crt" -CAkey "$DIR/ca.key" -CAcreateserial -days 3650 \
    -extfile "$DIR/server.ext" -out "$DIR/server.crt" 2>/dev/null
fi
cp "$DIR/ca.crt" /usr/local/share/ca-certificates/stand-in-servers.crt
update-ca-certificates >/dev/null
grep -q " smtp.gmail.com" /etc/hosts || echo "127.0.0.1 smtp.gmail.com www.updates-a.example www.updates-b.example" >> /etc/hosts
