#!/usr/bin/env bash
# Installs what is missing, builds the library and its tests, and runs every test under Mono
# inside xvfb-run; exits with the tests' status.
set -eu
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build tests/Zalvevik.Tests.csproj -c Release
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Release/net48/Zalvevik.Tests.dll
