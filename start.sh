#!/usr/bin/env bash
# Builds if needed and starts the program.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Client.sln -nologo -v q
echo "The client is not in the build yet."
