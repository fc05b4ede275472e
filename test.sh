#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono, inside a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build NorvaLix.sln -nologo -v q
xvfb-run -a dotnet test NorvaLix.sln --no-build -nologo -v q
