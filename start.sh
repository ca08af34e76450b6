#!/usr/bin/env bash
# Starts the atlas: the licence server's stand-in on this machine, then the player pointed at it
# through the standard http_proxy setting. The stand-in stops when the player ends.
set -euo pipefail
cd "$(dirname "$0")"
porta="${LICENCE_PORT:-8642}"
if ! compilacao=$(dotnet build Atlas.sln -nologo -v q 2>&1); then
	echo "$compilacao" >&2
	exit 1
fi
dotnet stubs/LicenceServer/bin/Debug/net10.0/LicenceServer.dll "$porta" &
servidor=$!
trap 'kill "$servidor" 2>/dev/null || true' EXIT
for _ in $(seq 100); do
	(exec 3<>"/dev/tcp/127.0.0.1/$porta") 2>/dev/null && break
	sleep 0.1
done
http_proxy="http://127.0.0.1:$porta" dotnet player/bin/Debug/net10.0/Player.dll
