#!/usr/bin/env bash
# Starts the G-men stand-in (gmen-device.sh) and GTrace together, with the environment both need:
# the same MONO_REGISTRY_PATH, and libptyioctl.so so that SerialPort can open the pty.
# Arguments go to GTrace (data files to open, relative to GTrace/bin/Debug/net48).
here="$(cd "$(dirname "$0")" && pwd)"
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-/tmp/gmen-registry}"
"$here/gmen-device.sh" &
device=$!
sleep 1
cd "$here/../../GTrace/bin/Debug/net48"
LD_PRELOAD="$here/bin/Debug/net48/libptyioctl.so" mono GTrace.exe "$@"
kill "$device" 2>/dev/null
