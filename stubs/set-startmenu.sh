#!/bin/sh
# Stand-in für Windows' Einstellung des Startmenüs für alle Benutzer: setzt den Wert "Common Start Menu"
# unter HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders in Monos
# Registry ($MONO_REGISTRY_PATH, sonst /etc/mono/registry) auf den angegebenen Ordner und legt ihn an.
# Aufruf: stubs/set-startmenu.sh ORDNER
set -e
[ -n "$1" ] || { echo "Aufruf: $0 ORDNER" >&2; exit 2; }
mkdir -p "$1"
dir=$(cd "$1" && pwd)
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows/currentversion/explorer/shell folders"
mkdir -p "$key"
printf '<values>\n<value name="Common Start Menu"\ntype="string">%s</value>\n</values>\n' "$dir" > "$key/values.xml"
