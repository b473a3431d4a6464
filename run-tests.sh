#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb (a 240x320 screen with a window manager, as on the device),
# with HOME a fresh scratch device folder that the tests fill themselves.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
device=$(mktemp -d)
rc=0
HOME="$device" xvfb-run -a -s "-screen 0 240x320x24" bash -c \
    'matchbox-window-manager -use_titlebar no >/dev/null 2>&1 & sleep 1; mono "$0" tests/bin/Debug/net48/Tests.dll -noshadow' "$runner" \
    2>&1 | tee "$device/xunit.log" || rc=$?
awk '/Total:/ { gsub(",", ""); print "tests: " ($3 - $5 - $7 - $9) " passed, " ($5 + $7) " failed" }' "$device/xunit.log"
exit $rc
