#!/usr/bin/env bash
# Builds if needed, starts the server stand-in on 127.0.0.1 (if not already listening), then the client.
# Extra arguments go to the client (four GUIDs: a silent start, see Client/src/Program.cs).
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi
dotnet build Client.sln -nologo -v q
export MONO_IOMAP=all
server=stubs/BenefitServer/bin/Debug/net48
port=$(sed -nE 's#.*key="address" value="http://127\.0\.0\.1:([0-9]+).*#\1#p' "$server/BenefitServer.exe.config")
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
  (cd "$server" && nohup mono BenefitServer.exe >server.log 2>&1 &)
  for _ in $(seq 1 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
  echo "Server stand-in started on 127.0.0.1:$port (log: $server/server.log)"
fi
client=Client/bin/Debug/net48
if [ ! -f "$client/Client.exe" ]; then
  echo "The client is not in the build yet."
  exit 0
fi
cd "$client"
if [ -n "${DISPLAY:-}" ]; then exec mono Client.exe "$@"; else exec xvfb-run -a mono Client.exe "$@"; fi
