#!/bin/bash
# Builds trmanage, the stand-ins and the tests, and runs every test under Mono and Xvfb, with the
# stand-ins on the library path and the pty shim preloaded, so that the simulated recorder's
# pseudo-terminal opens like a serial port, and with Mono's mapping of the Windows paths the main
# window builds, as run.sh starts it. Arguments go to dotnet test (--filter ...).
set -e
cd "$(dirname "$0")"
make -s -C stubs OUT="$PWD/stubs"
dotnet build tests/trmanage.Tests -c Release -nologo -v q
MONO_IOMAP=all LD_LIBRARY_PATH="$PWD/stubs" LD_PRELOAD="$PWD/stubs/libptyshim.so" xvfb-run -a dotnet test tests/trmanage.Tests -c Release --no-build -nologo "$@"
