#!/usr/bin/env bash
# Runs a command in the environment that the stand-ins need: stubs/ptymodem.c built and preloaded
# (so that Mono opens the stand-in module's pseudo-terminal as a serial port), MONO_IOMAP=all for
# the backslash paths, and xvfb-run where there is no display.
set -e
here=$(cd "$(dirname "$0")" && pwd)
so="$here/bin/ptymodem.so"
if [ ! -f "$so" ] || [ "$here/ptymodem.c" -nt "$so" ]; then
  mkdir -p "$here/bin"
  gcc -shared -fPIC -O2 -o "$so" "$here/ptymodem.c" -ldl
fi
export LD_PRELOAD="$so" MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a "$@"
fi
exec "$@"
