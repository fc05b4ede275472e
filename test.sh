#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono, inside a virtual display, with the
# SQL Server stand-in from stubs/ listening on a port of its own for the tests that need a database.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
export FONTCONFIG_FILE=$PWD/fonts.conf
dotnet build NorvaLix.sln -nologo -v q
export NORVALIX_TEST_SQL_PORT=${NORVALIX_TEST_SQL_PORT:-14330}
export NORVALIX_TEST_SQL_PASSWORD=Test-Secret-1
data=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$NORVALIX_TEST_SQL_PORT" "$data" sa "$NORVALIX_TEST_SQL_PASSWORD" > "$data/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$data"' EXIT
timeout 1200 xvfb-run -a dotnet test NorvaLix.sln --no-build -nologo -v q
