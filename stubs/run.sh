#!/bin/bash
# Stand-in helper, not part of the program: runs the given command (the program, or the tests) as on a
# machine with the reader, in a private mount namespace where every /dev/ttyS* and /dev/tty<N> is masked
# by /dev/null (the console port must never be opened), with the ioctl shim for Mono's SerialPort on a
# pty in LD_PRELOAD (built here when missing), MONO_IOMAP=all, and under xvfb-run when there is no DISPLAY.
# Usage: stubs/run.sh COMMAND [ARGS...]
set -e
here=$(cd "$(dirname "$0")" && pwd)
[ -f "$here/ioctl_shim.so" ] || gcc -shared -fPIC -o "$here/ioctl_shim.so" "$here/ioctl_shim.c" -ldl
export LD_PRELOAD="$here/ioctl_shim.so" MONO_IOMAP=all
xvfb=()
[ -n "$DISPLAY" ] || xvfb=(xvfb-run -a)
exec unshare -m bash -c 'for p in /dev/ttyS* /dev/tty[0-9]*; do [ -e "$p" ] && mount --bind /dev/null "$p"; done; exec "$@"' \
    run "${xvfb[@]}" "$@"
