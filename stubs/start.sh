#!/usr/bin/env bash
# Starts the stand-in module (stubs/module.py) on COM1, then the program: the host example under
# Mono, in the environment of stubs/env.sh. Options go to the stand-in module:
#   --model 7017R   --init closed|open   --address 01 (its address while INIT* is open)
set -e
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/../example" -nologo -v q
tmp=$(mktemp -d)
python3 "$here/module.py" "$tmp/com1" "$@" &
module=$!
trap 'kill $module 2>/dev/null; rm -rf "$tmp"' EXIT
while [ ! -e "$tmp/com1" ]; do
  kill -0 $module
  sleep 0.1
done
COM1="$tmp/com1" bash "$here/env.sh" mono "$here/../example/bin/Debug/net48/Host.exe"
