#!/usr/bin/env bash
# Starts the program on a scratch copy of the sample device (stubs/device); the tracked sample stays unchanged.
set -e
cd "$(dirname "$0")"
dotnet build src/Contacts.csproj -nologo -v q
device=$(mktemp -d)
cp -r stubs/device/. "$device"
echo "Device folder (HOME): $device"
if [ -n "$DISPLAY" ]; then
    HOME="$device" mono src/bin/Debug/net48/Contacts.exe
else
    HOME="$device" xvfb-run -a -s "-screen 0 240x320x24" bash -c \
        'matchbox-window-manager -use_titlebar no >/dev/null 2>&1 & sleep 1; mono src/bin/Debug/net48/Contacts.exe'
fi
