#!/usr/bin/env bash
# Builds and starts SMS Center from its output folder (ProgramPath is the current directory).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/SMSCenter.csproj -nologo -v q
cd src/bin/Debug/net48
LANG=de_DE.ISO-8859-1 MONO_IOMAP=all exec mono SMSCenter.exe
