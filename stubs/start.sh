#!/usr/bin/env bash
# Starts a program of this project with what it needs from stubs/: the database (server/start-db.sh),
# the server stand-in on 127.0.0.1:8088 (SOAP services and the updater's Download folder,
# stubs/server/bin/Download), then the program from bin/ under Mono: client.exe, or the one named.
set -e
cd "$(dirname "$0")/.."
bash stubs/server/start-db.sh
[ -f bin/client.exe ] || dotnet build 002_TORNEVIO/TORNEVIO.csproj
[ -f bin/AutoUpdate.exe ] || dotnet build 001_AutoUpdate/AutoUpdate.csproj
[ -f stubs/server/bin/server.exe ] || dotnet build stubs/server/server.csproj
if ! (exec 3<>/dev/tcp/127.0.0.1/8088) 2>/dev/null; then
  mkdir -p stubs/server/bin/Download
  (cd stubs/server/bin && nohup mono server.exe >/tmp/tornevio-server.log 2>&1 &)
  sleep 2
fi
cd bin
MONO_IOMAP=all exec mono "${1:-client.exe}"
