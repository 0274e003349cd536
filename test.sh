#!/usr/bin/env bash
# Builds the program and the tests, then runs the xunit tests under Mono in Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
cd tests/bin/Debug/net48
LANG=de_DE.ISO-8859-1 MONO_IOMAP=all xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -noshadow
