#!/usr/bin/env bash
# Starts the program against the stand-in amplifier: socat links a pseudo-terminal at
# /dev/ttyUSB0 to the stand-in (stubs/AmplifierStandIn), the program runs under Mono with the
# preload that lets it open that terminal as a serial port, and the stand-in is stopped when the
# program exits. Build first (./test.sh or dotnet build Amplifier.slnx); needs a display and root
# (the link is made in /dev).
#   ./start.sh [configuration text] [serial number]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
program="$here/Amplifier/bin/Debug/net48"
standin="$here/stubs/AmplifierStandIn/bin/Debug/net48/AmplifierStandIn.exe"
port=/dev/ttyUSB0

args=""
for arg in "$@"; do args="$args '$arg'"; done
socat "pty,link=$port,raw,echo=0" "exec:mono '$standin'$args" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null || true' EXIT
for _ in $(seq 50); do [ -e "$port" ] && break; sleep 0.1; done

cd "$program"
MONO_IOMAP=all LD_PRELOAD="$program/libptyserial.so" mono Amplifier.exe
