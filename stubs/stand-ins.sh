#!/usr/bin/env bash
# Starts the stand-ins that the updater needs on this machine, then runs the given command with the
# stand-ins' programs first on PATH (e.g. stubs/stand-ins.sh dotnet test tests):
#  - /etc/hosts lines that point the code's host names at 127.0.0.1;
#  - a certificate for those names, trusted with update-ca-certificates (Mono's store follows it);
#  - the installer stand-in (installer/, with msiexec.exe in bin/) and the packages that
#    server/build_packages.py builds from packages/;
#  - the server stand-in (server/serve.py) over HTTP and HTTPS.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
state=/var/tmp/updater-stand-ins
hosts="packages.vendor.example updates.vendor.example api.vendor.example devserver.vendor.example updates.example"
mkdir -p "$state"

for host in $hosts; do
    grep -q " $host\$" /etc/hosts || echo "127.0.0.1 $host" >> /etc/hosts
done

if [ ! -f "$state/server.pem" ]; then
    names=$(printf 'DNS:%s,' $hosts)
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=Update server stand-in" \
        -addext "subjectAltName=${names%,}" -keyout "$state/server.key" -out "$state/server.pem" 2>/dev/null
    cp "$state/server.pem" /usr/local/share/ca-certificates/updater-stand-in.crt
    update-ca-certificates >/dev/null 2>&1
fi

# The installer stand-in (msiexec.exe on PATH runs it) and the packages built from packages/
if [ ! -f "$here/bin/installer.exe" ] || [ "$here/installer/Installer.cs" -nt "$here/bin/installer.exe" ]; then
    mcs -out:"$here/bin/installer.exe" "$here/installer/Installer.cs" > /dev/null
fi
python3 "$here/server/build_packages.py"

if ! (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null; then
    nohup python3 "$here/server/serve.py" "$state/server.pem" "$state/server.key" > "$state/server.log" 2>&1 &
    for _ in $(seq 50); do
        (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null && break
        sleep 0.1
    done
fi

export PATH="$here/bin:$PATH"
exec "$@"
