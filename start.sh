#!/usr/bin/env bash
# Starts NorvaLix as a user does: builds it, starts the SQL Server stand-in from stubs/ if nothing
# listens on its port yet, then runs NorvaLix.exe under Mono from its output folder (where it finds lib\).
set -euo pipefail
cd "$(dirname "$0")"
SQL_PORT=${SQL_PORT:-1433}
SQL_DATA=${SQL_DATA:-$HOME/.norvalix/sqlserver-data}
SQL_USER=${SQL_USER:-sa}
SQL_PASSWORD=${SQL_PASSWORD:-NorvaLix-1}
dotnet build NorvaLix.sln -nologo -v q
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$SQL_PORT") 2>/dev/null; }
if ! listening; then
  mkdir -p "$SQL_DATA"
  nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$SQL_PORT" "$SQL_DATA" "$SQL_USER" "$SQL_PASSWORD" > "$SQL_DATA/server.log" 2>&1 &
  for _ in $(seq 50); do listening && break; sleep 0.2; done
fi
export FONTCONFIG_FILE=$PWD/fonts.conf
cd 005_NorvaLix/bin/Debug/net48
export MONO_IOMAP=all
# Dates and numbers follow the system's culture; where the system sets none (C or POSIX), the program gets the
# German one of its screens. A user's own LANG or LC_ALL stays as it is.
if [ -z "${LC_ALL:-}" ]; then case "${LANG:-C}" in C|C.*|POSIX) export LANG=de_DE.UTF-8 ;; esac; fi
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a mono NorvaLix.exe; else exec mono NorvaLix.exe; fi
