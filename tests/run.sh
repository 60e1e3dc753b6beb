#!/usr/bin/env bash
# Builds both programs and the stand-ins, then runs the tests under Xvfb (the README's test command).
set -euo pipefail
cd "$(dirname "$0")/.."
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:97
  sleep 1
fi
export MONO_IOMAP=all
dotnet build 001_AutoUpdate/AutoUpdate.csproj
dotnet build 002_TORNEVIO/TORNEVIO.csproj
dotnet build stubs/server/server.csproj
dotnet test tests/Tests.csproj
