#!/usr/bin/env bash
# Installs what is missing, builds the example and starts it under Mono, inside xvfb-run when
# there is no display.
set -eu
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build examples/Example.csproj -c Release
if [ -n "${DISPLAY:-}" ]; then
  mono examples/bin/Release/net48/Example.exe
else
  xvfb-run -a mono examples/bin/Release/net48/Example.exe
fi
