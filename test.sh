#!/usr/bin/env bash
# Builds the program and the tests, then runs the xunit tests under Mono in Xvfb, with a window
# manager that has a tray (icewm), as minimizing to the tray needs one.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
cd tests/bin/Debug/net48
export LANG=de_DE.ISO-8859-1 MONO_IOMAP=all
xvfb-run -a sh -c 'icewm >/dev/null 2>&1 & sleep 1; mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" Tests.dll -noshadow'
