#!/bin/bash
# Starts the simulated recorder, the stand-in for the recorder on a USB serial port, behind a
# pseudo-terminal linked as /dev/ttyACM0 (RECSIM_PORT to change it). Arguments go to recsim.exe:
#   --card DIR (default /tmp/recsim) [--lines 4|8] [--net] [--sd ok|removed|damaged|busy] [--boot] [--flash BYTES]
# Calls: echo "call 1 in 5551234" >> DIR/CONTROL.TXT, later echo "end 1" >> DIR/CONTROL.TXT.
here=$(cd "$(dirname "$0")" && pwd)
args="$*"
case " $args " in *" --card "*) ;; *) args="--card /tmp/recsim${args:+ $args}" ;; esac
exec socat pty,link="${RECSIM_PORT:-/dev/ttyACM0}",raw,echo=0 EXEC:"mono $here/recsim/bin/Release/recsim.exe $args"
