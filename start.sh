#!/usr/bin/env bash
# Starts the game server stand-in on 127.0.0.1:8080 and the game (Unity's player stand-in) against it;
# the player's arguments pass on (--frames N). The server stops when the player ends.
set -e
cd "$(dirname "$0")"
port=8080
dotnet build stubs/GameServer -v q -nologo
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$port" &
server=$!
trap 'kill $server' EXIT
export GAME_SERVER_URL="http://127.0.0.1:$port/"
dotnet run --project stubs/UnityPlayer -- "$@"
