#!/bin/bash
# Stand-in for a serial driver's modem lines: builds stubs/modem-lines.c with gcc (once) and runs
# the given command with it in LD_PRELOAD, so that Mono can open a pseudo-terminal as a port.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
lib="$stubs/bin/modem-lines.so"
if [ ! -f "$lib" ] || [ "$stubs/modem-lines.c" -nt "$lib" ]; then
	mkdir -p "$stubs/bin"
	gcc -shared -fPIC -O2 -o "$lib" "$stubs/modem-lines.c" -ldl
fi
LD_PRELOAD="$lib${LD_PRELOAD:+:$LD_PRELOAD}" exec "$@"
