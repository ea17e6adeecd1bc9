#!/bin/bash
# Stand-in hands for galnera under Mono on Linux. In folder $1 it links COM5 to an RF dongle's
# hand and COM6 to a Bluetooth dongle's hand (stubs/HandStandIn, each on one end of a socat pty
# pair), writes $1/devices.txt, the device list of the System.Management stand-in
# (GALNERA_DEVICES), with the dongle names of src/DefaultParameters.xml, then prints "ready".
# Everything it started stops when its standard input closes or it is stopped.
# Usage: bash stubs/hand.sh <folder>    (galnera must then run with <folder> as current folder)
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$1
HAND=$ROOT/stubs/HandStandIn/bin/Debug/net48/HandStandIn.exe
[ -f "$HAND" ] || dotnet build "$ROOT/stubs/HandStandIn/HandStandIn.csproj" >&2 || exit 1
mkdir -p "$RUN" || exit 1
name() { sed -n "s:.*<$1>\(.*\)</$1>.*:\1:p" "$ROOT/src/DefaultParameters.xml"; }

hands=() socats=()
stop() {
    kill "${hands[@]}" 2>/dev/null; wait "${hands[@]}" 2>/dev/null
    kill "${socats[@]}" 2>/dev/null; wait "${socats[@]}" 2>/dev/null
    rm -f "$RUN"/COM5 "$RUN"/COM5.hand "$RUN"/COM6 "$RUN"/COM6.hand "$RUN/devices.txt"
}
trap 'stop; exit 0' INT TERM

for port in COM5:rf COM6:bt; do
    com=$RUN/${port%:*}
    socat pty,raw,echo=0,link="$com" pty,raw,echo=0,link="$com.hand" & socats+=($!)
    until [ -e "$com.hand" ] || ! kill -0 $! 2>/dev/null; do sleep 0.1; done
    mono "$HAND" "$com.hand" "${port#*:}" <&0 & hands+=($!)
done
printf '%s (COM5)\tOK\n%s (COM6)\tOK\n' "$(name red_rf_dongle_name)" "$(name bt_dongle_name)" > "$RUN/devices.txt"
echo ready

cat <&0 > /dev/null & hands+=($!)
wait $!
stop
