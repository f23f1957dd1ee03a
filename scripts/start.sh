#!/usr/bin/env bash
# Builds, makes sure MariaDB is up with the schema, and serves the site (web root
# WebApplication/src) with fastcgi-mono-server4 behind nginx on 127.0.0.1:8080. A site that this
# script started before is stopped first.
set -euo pipefail
cd "$(dirname "$0")/.."
port=8080
fastcgi_port=9001
run=/tmp/enterprise-site
url="http://127.0.0.1:$port/WebApplication/DefaultPage.aspx"

scripts/database.sh
dotnet build Enterprise.slnx -nologo -v quiet

if [ -f "$run/nginx.pid" ]; then nginx -c "$run/nginx.conf" -s stop 2>/dev/null || true; fi
if [ -f "$run/fastcgi.pid" ]; then kill "$(cat "$run/fastcgi.pid")" 2>/dev/null || true; sleep 1; fi
mkdir -p "$run"
sed "s#@RUN@#$run#g; s#@PORT@#$port#g; s#@FASTCGI_PORT@#$fastcgi_port#g" WebApplication/nginx.conf > "$run/nginx.conf"

nohup fastcgi-mono-server4 "/applications=/:$PWD/WebApplication/src" "/socket=tcp:127.0.0.1:$fastcgi_port" \
    > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
nginx -c "$run/nginx.conf"

# The first request compiles the pages; wait for the home page to answer.
for _ in $(seq 120); do
    if curl -sf -o /dev/null "$url"; then
        echo "The site is served at $url"
        exit 0
    fi
    sleep 1
done
echo "The site did not answer at $url; see $run/fastcgi.log" >&2
exit 1
