#!/bin/bash
# Start command for galnera under Mono on Linux (README): builds what is missing, puts
# DefaultParameters.xml into the program's data folder, starts the stand-in hands (stubs/hand.sh)
# and runs galnera with the stand-ins of stubs/. The hands stop when galnera ends.
# Usage: bash stubs/start.sh [galnera's arguments]    (needs an X display)
ROOT=$(cd "$(dirname "$0")/.." && pwd)
BIN=$ROOT/src/bin/Debug/net48
DATA="/usr/share/Otto Caldedex/Galnera+/Bin"    # GlobalClass.dataPath + \Bin under MONO_IOMAP=all

[ -n "$DISPLAY" ] || { echo "No X display: set DISPLAY or run under xvfb-run -a." >&2; exit 1; }
dotnet build -v q -nologo "$ROOT/src/galnera.csproj" > /dev/null || exit 1
dotnet build -v q -nologo "$ROOT/stubs/System.Management/System.Management.csproj" -o "$BIN" > /dev/null || exit 1
[ -f "$BIN/libuser32.so" ] || gcc -shared -fPIC -o "$BIN/libuser32.so" "$ROOT/stubs/libuser32.c" || exit 1
[ -f "$BIN/ptyioctl.so" ] || gcc -shared -fPIC -o "$BIN/ptyioctl.so" "$ROOT/stubs/ptyioctl.c" -ldl || exit 1
mkdir -p "$DATA" || exit 1
# Patients.xml and the logs are kept under \bin\, on Windows the same folder as \Bin\.
[ -e "${DATA%Bin}bin" ] || ln -s Bin "${DATA%Bin}bin" || exit 1
[ -f "$DATA/DefaultParameters.xml" ] || cp "$ROOT/src/DefaultParameters.xml" "$DATA/" || exit 1

RUN=$(mktemp -d)
coproc HANDS { bash "$ROOT/stubs/hand.sh" "$RUN"; }
read -r -u "${HANDS[0]}" ready && [ "$ready" = ready ] || { rm -rf "$RUN"; exit 1; }

cd "$RUN" && GALNERA_DEVICES=$RUN/devices.txt MONO_IOMAP=all LD_PRELOAD=$BIN/ptyioctl.so mono "$BIN/galnera.exe" "$@"
status=$?
pid=$HANDS_PID fd=${HANDS[1]}
exec {fd}>&-
wait "$pid"
rmdir "$RUN"
exit $status
