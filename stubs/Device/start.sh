#!/usr/bin/env bash
# Starts the server stand-in, then the device (the phone) on the given data folder; stdin goes to the device.
# Usage: bash stubs/Device/start.sh [DATA_DIR]
set -euo pipefail
root="$(cd "$(dirname "$0")/../.." && pwd)"
data="$(realpath -m "${1:-/tmp/cysadex-phone}")"
port="${CYSADEX_PORT:-5080}"
server="$root/stubs/Server/bin/Debug/net10.0/Server.dll"
device="$root/stubs/Device/bin/Debug/net10.0/Device.dll"

if [ ! -f "$server" ] || [ ! -f "$device" ] || [ -n "$(find "$root" \( -name '*.cs' -o -name '*.xaml' -o -name '*.csproj' -o -name '*.txt' \) -newer "$device" -not -path '*/obj/*' -not -path '*/bin/*' -print -quit)" ]; then
  dotnet build "$root/stubs/Server/Server.csproj" -v q -nologo >&2
  dotnet build "$root/stubs/Device/Device.csproj" -v q -nologo >&2
fi

mkdir -p "$data"
dotnet "$server" --urls "http://127.0.0.1:$port" --data "$root/stubs/Server/data.json" >"$data/server.log" 2>&1 &
server_pid=$!
trap 'kill $server_pid 2>/dev/null; wait $server_pid 2>/dev/null || true' EXIT
for _ in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
  kill -0 $server_pid 2>/dev/null || { cat "$data/server.log" >&2; exit 1; }
  sleep 0.2
done

CYSADEX_ENDPOINT="http://127.0.0.1:$port/" \
CYSADEX_CONFIG_ENDPOINT="http://127.0.0.1:$port/clients/student" \
  dotnet "$device" --data "$data"
