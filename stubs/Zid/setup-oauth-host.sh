#!/bin/bash
# Stand-in for Zid's oauth.zid.sa host: points the name at 127.0.0.1, makes a self-signed certificate for it and makes Mono trust it.
# Usage: setup-oauth-host.sh [CERT_DIR]   (default /tmp/zidstub-cert; run as the user that runs the Mono programs)
# Then: dotnet stubs/Zid/bin/Debug/net10.0/ZidStub.dll --https-port 443 --cert CERT_DIR/oauth.zid.sa.pfx
set -euo pipefail

HOST=oauth.zid.sa
DIR="${1:-/tmp/zidstub-cert}"
mkdir -p "$DIR"

# 1. Name -> this machine (only once).
if ! awk -v h="$HOST" '$1 == "127.0.0.1" { for (i = 2; i <= NF; i++) if ($i == h) f = 1 } END { exit !f }' /etc/hosts; then
    echo "127.0.0.1 $HOST" >> /etc/hosts
    echo "added '127.0.0.1 $HOST' to /etc/hosts" >&2
fi

# 2. Self-signed RSA 2048 certificate (kept if already made, so trust stays valid).
if [ ! -s "$DIR/$HOST.crt" ] || [ ! -s "$DIR/$HOST.key" ] || [ ! -s "$DIR/$HOST.pfx" ]; then
    openssl req -x509 -newkey rsa:2048 -sha256 -nodes -days 3650 \
        -keyout "$DIR/$HOST.key" -out "$DIR/$HOST.crt" \
        -subj "/CN=$HOST" \
        -addext "subjectAltName=DNS:$HOST" \
        -addext "basicConstraints=critical,CA:TRUE" \
        -addext "keyUsage=critical,digitalSignature,keyEncipherment,keyCertSign" \
        -addext "extendedKeyUsage=serverAuth" 2>/dev/null
    openssl pkcs12 -export -out "$DIR/$HOST.pfx" -inkey "$DIR/$HOST.key" -in "$DIR/$HOST.crt" -passout pass:
    echo "made $DIR/$HOST.key, .crt, .pfx (empty password)" >&2
fi

# 3. Mono trusts it for the current user (~/.config/.mono/new-certs/Trust).
cert-sync --quiet --user "$DIR/$HOST.crt"
echo "Mono trusts $DIR/$HOST.crt for user $(id -un)" >&2
