#!/bin/bash
# Builds trmanage and the simulated recorder, starts the simulator behind /dev/ttyACM0 and then
# the program under Mono. Arguments go to the simulator (see stubs/start-recorder.sh); set
# TRMANAGE_ARGS for the program's own (-setsn). Needs a display (xvfb-run -a ./run.sh works too).
set -e
cd "$(dirname "$0")"
dotnet build src -c Release -nologo -v q
dotnet build stubs/recsim -c Release -nologo -v q
stubs/start-recorder.sh "$@" &
sim=$!
trap 'kill $sim 2>/dev/null' EXIT
sleep 1
cd src/bin/Release
MONO_IOMAP=all LD_PRELOAD="$PWD/libptyshim.so" mono trmanage.exe $TRMANAGE_ARGS
