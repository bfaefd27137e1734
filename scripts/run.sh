#!/usr/bin/env bash
# Builds and starts the program (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
if [ -n "$DISPLAY" ]; then
  exec mono bin/Debug/net48/Program.exe
else
  exec xvfb-run -a mono bin/Debug/net48/Program.exe
fi
