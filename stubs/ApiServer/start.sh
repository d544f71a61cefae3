#!/usr/bin/env bash
# Builds and starts the remote-service stand-in in the background (log run/server.log, pid
# run/server.pid) and waits until https://localhost:8443 answers. The first time it makes a CA and
# a server certificate for localhost and iftest.example, installs the CA for the system
# (update-ca-certificates) and for Mono (cert-sync), and maps iftest.example to 127.0.0.1.
set -e
cd "$(dirname "$0")"
up() { (exec 3<>/dev/tcp/127.0.0.1/8443) 2>/dev/null; }
up && { echo "ApiServer already answers on 8443"; exit 0; }
mkdir -p run
if [ ! -f run/server.crt ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=ZennoTor stand-in CA" -keyout run/ca.key -out run/ca.crt 2>/dev/null
  openssl req -newkey rsa:2048 -nodes -subj "/CN=localhost" -keyout run/server.key -out run/server.csr 2>/dev/null
  printf 'subjectAltName=DNS:localhost,DNS:iftest.example\nextendedKeyUsage=serverAuth\n' > run/ext.cnf
  openssl x509 -req -in run/server.csr -CA run/ca.crt -CAkey run/ca.key -CAcreateserial -days 3650 -extfile run/ext.cnf -out run/server.crt 2>/dev/null
fi
CA=/usr/local/share/ca-certificates/zennotor-stand-in-ca.crt
if ! cmp -s run/ca.crt $CA; then
  cp run/ca.crt $CA && update-ca-certificates >/dev/null 2>&1 && cert-sync /etc/ssl/certs/ca-certificates.crt >/dev/null
fi
grep -q '[[:space:]]iftest\.example' /etc/hosts || echo '127.0.0.1 iftest.example' >> /etc/hosts
dotnet build ApiServer.csproj -c Release -o run/bin > run/build.log || { tail -20 run/build.log; exit 1; }
nohup dotnet run/bin/ApiServer.dll > run/server.log 2>&1 &
echo $! > run/server.pid
for i in $(seq 120); do up && exit 0; sleep 0.5; done
echo "ApiServer did not start, see $PWD/run/server.log" >&2; exit 1
