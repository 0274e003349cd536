#!/usr/bin/env bash
# Builds and starts SMS Center from its output folder (ProgramPath is the current directory),
# after the gateway stand-in (stubs/gateway.py, files in ~/SMSGateway), with a PDF printer as the
# default (CUPS, PDFs in ~/PDF), the e-mail client stand-in (stubs/mail-client.sh) and the sound
# stand-in (stubs/asound.conf).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/SMSCenter.csproj -nologo -v q
# Gateway stand-in on 127.0.0.1, ports 23-52
if ! (exec 3<>/dev/tcp/127.0.0.1/23) 2>/dev/null; then
    nohup python3 stubs/gateway.py >/tmp/sms-gateway.log 2>&1 &
    sleep 1
fi
# First start: a configuration that points the program at the stand-in (tag 249, gateway address)
Data="${XDG_DATA_HOME:-$HOME/.local/share}/WelviTo GmbH/SMS Center"
if [ ! -f "$Data/SMS_Center.ini" ]; then
    mkdir -p "$Data"
    printf '\371\000\011\000\000\000127.0.0.1' > "$Data/SMS_Center.ini"
fi
# Printing: CUPS with a PDF printer as the default
if ! pgrep -x cupsd >/dev/null; then
    cupsd
    sleep 1
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E
    lpadmin -d PDF
fi
export BROWSER="$PWD/stubs/mail-client.sh" ALSA_CONFIG_PATH="$PWD/stubs/asound.conf"
mkdir -p "$HOME/SMSSound"
cd src/bin/Debug/net48
LANG=de_DE.ISO-8859-1 MONO_IOMAP=all exec mono SMSCenter.exe
