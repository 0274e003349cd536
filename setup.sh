#!/usr/bin/env bash
# Installs what a new machine lacks: Mono with Windows Forms, Xvfb, a window manager with a tray
# (icewm), xdg-utils, CUPS with a PDF printer driver, ALSA, and the locale de_DE.ISO-8859-1.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-devel libmono-system-windows-forms4.0-cil xvfb xauth locales icewm \
    xdg-utils cups printer-driver-cups-pdf libasound2 >/dev/null
locale -a | grep -qi '^de_DE.iso88591$' || localedef -i de_DE -f ISO-8859-1 de_DE.ISO-8859-1
