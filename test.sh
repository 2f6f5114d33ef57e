#!/usr/bin/env bash
# Installs what is missing, builds the solution and runs all tests under Mono (windows under Xvfb).
# Each test class runs in a process of its own, so each starts from the server stand-in's seed data.
set -uo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null || exit 1
fi
# One X server (Xvfb) for the whole run, not reset between classes: a class starting while it reset found no display.
[ -n "${XVFB_RUNNING:-}" ] || XVFB_RUNNING=1 exec xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" bash "$PWD/test.sh" "$@"
dotnet build Client.sln -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
# The runner runs beside the tests with their configuration and no test domain of its own: Mono can hang unloading one.
bin=tests/bin/Debug/net48
cp -n "$packages"/xunit.runner.console/2.9.3/tools/net48/xunit.* "$bin"/
cp "$bin/Tests.dll.config" "$bin/xunit.console.exe.config"
export MONO_IOMAP=all
passed=0 failed=0 skipped=0
for class in $(sed -nE 's/^\s*public class (\w+Tests)\b.*/\1/p' tests/*.cs | sort); do
  log=$(mktemp)
  timeout 600 mono "$bin/xunit.console.exe" "$bin/Tests.dll" -noshadow -appdomains denied -parallel none -class "Tests.$class" 2>&1 | tee "$log"
  summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -1)
  if [ -z "$summary" ]; then
    echo "$class: no result"
    failed=$((failed + 1))
    continue
  fi
  read -r total errors fails skips < <(echo "$summary" | sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/')
  passed=$((passed + total - fails - errors - skips))
  failed=$((failed + fails + errors))
  skipped=$((skipped + skips))
done
echo "$passed passed, $failed failed, $skipped skipped"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
