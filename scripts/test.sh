#!/usr/bin/env bash
# Builds everything and runs all the tests (under Xvfb when there is no display).
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
if [ -n "$DISPLAY" ]; then
  dotnet test Program.sln --no-build
else
  xvfb-run -a dotnet test Program.sln --no-build
fi
