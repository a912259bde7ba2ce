#!/usr/bin/env bash
# Builds SyroRex and its tests and runs every test, with the stand-ins started (stubs/setup.sh).
set -e
cd "$(dirname "$0")"
. stubs/setup.sh "$PWD/.state"
timeout 1800 dotnet test tests/SyroRex.Tests.csproj
