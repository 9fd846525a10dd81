#!/usr/bin/env bash
# Builds the solution and runs every test under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Amplifier.slnx
xvfb-run -a dotnet test Amplifier.slnx --no-build
