#!/usr/bin/env bash
# Builds the solution and runs every test under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Amplifier.slnx
xvfb-run -a dotnet test Amplifier.slnx --no-build
