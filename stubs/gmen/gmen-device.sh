#!/usr/bin/env bash
# Stand-in for the G-men data logger on its USB serial port: socat makes a pseudo-terminal pair,
# links the port end to $GMEN_PORT and runs GMenDevice.exe on the other end. Stopping this
# script (Ctrl-C or kill) closes the pty and removes the link, as unplugging the logger does.
# Usage: gmen-device.sh [sample.csv]
here="$(cd "$(dirname "$0")" && pwd)"
port="${GMEN_PORT:-/tmp/gmen-ttyVCP0}"
sample="$(realpath "${1:-$here/sample.csv}")"
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-/tmp/gmen-registry}"
exec socat pty,link="$port",raw,echo=0 EXEC:"mono $here/bin/Debug/net48/GMenDevice.exe $sample $port"
