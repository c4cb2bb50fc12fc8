#!/usr/bin/env bash
# The start command: installs and starts what the terminal needs (scripts/setup.sh), builds the
# terminal and the game service stand-in, starts the stand-in on 127.0.0.1:5071 unless it is
# already there, and runs the terminal under Mono (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
bash scripts/setup.sh
dotnet build src -nologo -v q
dotnet build stubs/GameServer -nologo -v q
if ! (exec 3<>/dev/tcp/127.0.0.1/5071) 2>/dev/null; then
    mono stubs/GameServer/bin/Debug/net48/GameServer.exe 5071 &
    server=$!
    trap 'kill $server' EXIT
    sleep 2
fi
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/RalsaBex.exe
else
    xvfb-run -a -s "-screen 0 1400x800x24" mono src/bin/Debug/net48/RalsaBex.exe
fi
