#!/usr/bin/env bash
# Starts DRATAVIO: makes the local database from db/ when none answers (db/setup.sh), builds the
# program and runs it under Mono (under xvfb-run where there is no display).
set -eu
cd "$(dirname "$0")"
bash db/setup.sh
dotnet build -nologo -v q
export MONO_IOMAP=all
# the regional setting the program is made for: its screens read dates day first (30/04/2026)
export LANG=en_IN.UTF-8
if [ -n "${DISPLAY:-}" ]; then
    exec mono bin/Debug/net48/DRATAVIO.exe
fi
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/Debug/net48/DRATAVIO.exe
