#!/usr/bin/env bash
# Builds the site and serves it on http://127.0.0.1:8080/ until stopped.
set -eu
cd "$(dirname "$0")"
dotnet build src/TelerikSample.csproj -nologo -v q
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 & fastcgi=$!
nginx -p "$PWD" -c nginx.conf -g 'daemon off;' & web=$!
trap 'kill $fastcgi $web' EXIT
trap exit INT TERM
wait
