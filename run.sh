#!/usr/bin/env bash
# Starts the stand-in game server and the game (host/) with GAME_SERVER pointing at it.
# Commands for the game are read from standard input (see README.md).
set -euo pipefail
cd "$(dirname "$0")"
PORT=${GAME_SERVER_PORT:-8090}
dotnet build stubs/GameServer/GameServer.csproj -nologo -v q -clp:ErrorsOnly >&2
dotnet build host/Host.csproj -nologo -v q -clp:ErrorsOnly >&2
# The server keeps its saves beside the saved game, so that a backup is there at the next run.
export GAME_SERVER_SAVES=${GAME_SERVER_SAVES:-${GAME_DATA:-save}/server-saves.json}
mkdir -p "$(dirname "$GAME_SERVER_SAVES")"
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$PORT" > server.log 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
sleep 1
GAME_SERVER=http://127.0.0.1:$PORT dotnet host/bin/Debug/net10.0/Host.dll
