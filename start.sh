#!/usr/bin/env bash
# Starts the configurator against the M6 controller stand-in (stubs/M6Device) on a
# pseudo-terminal, through the launcher and the preload library (stubs/Launcher, stubs/ptyserial.c).
# Arguments go to the stand-in, e.g.: ./start.sh --version 2.7 --sn 12345 --cpuid A1B2C3D4
# The port path is /tmp/ttyM6 unless M6_PORT names another.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/M6Device -nologo -v q
dotnet build stubs/Launcher -nologo -v q

port=${M6_PORT:-/tmp/ttyM6}
socat PTY,link="$port",raw,echo=0 EXEC:"mono $PWD/stubs/M6Device/bin/Debug/net48/M6Device.exe $*" &
device=$!
trap 'kill $device 2>/dev/null' EXIT
while [ ! -e "$port" ]; do sleep 0.1; done
echo "Device stand-in ready: type $port into the port box and press ОТКРЫТЬ"

LD_PRELOAD=$PWD/stubs/ptyserial.so mono stubs/Launcher/bin/Debug/net48/Launcher.exe
