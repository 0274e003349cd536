#!/bin/sh
# Stand-in for the e-mail client (not a real one): xdg-open hands it each mailto link as $BROWSER;
# it appends the link to ~/SMSMail/links.txt.
mkdir -p "$HOME/SMSMail"
echo "$1" >> "$HOME/SMSMail/links.txt"
