#!/usr/bin/env bash
# Makes what the tests and the start command need beside the .NET build, in build/: the native
# stand-ins for the game's engine and windower (stubs/game_standin.c), and the time-zone folder in
# which Mono finds the server clock's Windows zone "Central Brazilian Standard Time" (a copy of the
# machine's tzdata zone America/Cuiaba under that name; TZDIR points at it).
set -e
cd "$(dirname "$0")/.."
mkdir -p build/tz
cp /usr/share/zoneinfo/America/Cuiaba "build/tz/Central Brazilian Standard Time"
for program in spg_engine dxwnd; do
    gcc -O2 -o "build/$program.exe" stubs/game_standin.c
done
