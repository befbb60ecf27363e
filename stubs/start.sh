#!/usr/bin/env bash
# Starts the launcher against the stand-ins: bash stubs/start.sh [-777] [-udp1|-udp2] [-noanti]
# It builds what is missing, lays out the game folder build/game (the launcher, its config with host
# 127.0.0.1, the stand-in engine and windower, the server's data file), starts the server stand-in,
# runs the launcher on this display (under xvfb-run where there is none) and stops the stand-in when
# the launcher closes.
#   SERVER_DATA=file     News=, Status= and Notification= texts (default: a copy of stubs/server-data.txt)
#   VERDICT=word         what the server answers to a hack report: recorded (default), disconnect, shutdown
#   UPDATE_VERSION=x.y.z the version that the update manifest offers (default: the launcher's own)
set -e
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a bash "$0" "$@"
fi
cd "$(dirname "$0")/.."
root=$PWD
bash stubs/prepare.sh
dotnet build src/Launcher.csproj -nologo -v q
dotnet build stubs/ServerStandIn.csproj -nologo -v q

game=build/game
mkdir -p "$game" build/updates/client/updater
cp --remove-destination src/bin/Debug/net48/* build/spg_engine.exe build/dxwnd.exe "$game/"
sed -i 's#value="server.game-community.example"#value="127.0.0.1"#' "$game/SPGENS Launcher.exe.config"

# The update server's folder: the manifest at Constants.updaterXml's path and the build it names.
version=$(sed -n 's/.*version = "\(.*\)";/\1/p' src/EvraVel/Constants.cs)
cp src/bin/Debug/net48/"SPGENS Launcher.exe" build/updates/client/updater/
cat > build/updates/client/updater/update.xml <<XML
<?xml version="1.0" encoding="utf-8"?>
<update>
  <version>${UPDATE_VERSION:-$version}</version>
  <url>http://updates.game.example/client/updater/SPGENS%20Launcher.exe</url>
</update>
XML

data=${SERVER_DATA:-$game/server-data.txt}
[ -n "$SERVER_DATA" ] || cp stubs/server-data.txt "$data"
mono stubs/bin/Debug/net48/ServerStandIn.exe "$data" "$game" build/updates 21600 "${VERDICT:-recorded}" &
server=$!
trap 'kill $server' EXIT
sleep 1

cd "$game"
export MONO_IOMAP=all TZDIR="$root/build/tz" http_proxy=http://127.0.0.1:21600
mono "SPGENS Launcher.exe" "$@"
# A launcher that the update restarted goes on after this one closes.
while pgrep -f "mono.*SPGENS Launcher.exe" > /dev/null; do
    sleep 1
done
