#!/usr/bin/env bash
# Builds the solution and runs every test under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Amplifier.slnx
# The preload lets Mono open the pseudo-terminals of the serial tests as serial ports.
LD_PRELOAD="$PWD/Amplifier/bin/Debug/net48/libptyserial.so" xvfb-run -a dotnet test Amplifier.slnx --no-build
