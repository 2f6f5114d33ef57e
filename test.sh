#!/usr/bin/env bash
# Installs what is missing, builds the solution and runs all tests under Mono (windows under Xvfb).
set -uo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null || exit 1
fi
dotnet build Client.sln -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
log=$(mktemp)
timeout 1500 xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -parallel none 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -1)
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
read -r total errors failed skipped < <(echo "$summary" | sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/')
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
[ "$rc" -eq 0 ] && [ $((failed + errors)) -eq 0 ]
