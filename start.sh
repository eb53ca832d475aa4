#!/usr/bin/env bash
# Starts MDW on the current DISPLAY against the CDS server stand-in (stubs/CdsServer) on
# 127.0.0.1:8180, building both first if they are not built yet. The server stops when MDW exits.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
[ -d /dev/snd ] || export ALSA_CONFIG_PATH="$PWD/alsa-null.conf"
if [ ! -f build/MDW/MDW.exe ] || [ ! -f build/CdsServer/CdsServer.exe ]; then
  dotnet build 004_MDW/MDW.csproj -nologo -v q -clp:ErrorsOnly || exit 1
  dotnet build stubs/CdsServer/CdsServer.csproj -nologo -v q -clp:ErrorsOnly || exit 1
fi
mono build/CdsServer/CdsServer.exe &
server=$!
trap 'kill $server 2>/dev/null; wait $server 2>/dev/null' EXIT
# Wait (up to 15 s) until the server accepts connections.
for i in $(seq 1 150); do
  (exec 3<>/dev/tcp/127.0.0.1/8180) 2>/dev/null && break
  kill -0 $server 2>/dev/null || { echo "CdsServer did not start" >&2; exit 1; }
  sleep 0.1
done
mono build/MDW/MDW.exe
