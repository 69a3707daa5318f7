#!/bin/sh
# Builds the native stand-ins in this folder (see the top of each .c file).
#   sh stubs/build.sh OUT_DIR      -> OUT_DIR/libMonitor_MCCS_API.so, ... (Linux/Mono, compile check)
#                                     and OUT_DIR/win64/Monitor_MCCS_API.dll, ... (Windows, with mingw)
# The Windows DLLs are built with Debian's mingw (package gcc-mingw-w64-x86-64):
#   x86_64-w64-mingw32-gcc -shared -O2 -o Monitor_MCCS_API.dll Monitor_MCCS_API.c
# and the same for Projector_MCCS_API and ScreenSplit_API (use i686-w64-mingw32-gcc for a 32-bit
# exe). Place the three .dll files beside WelmeTo.exe.
set -e
out="${1:?usage: build.sh OUT_DIR}"
dir="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$out/win64"
for name in Monitor_MCCS_API Projector_MCCS_API ScreenSplit_API; do
    gcc -shared -fPIC -Wall -Wextra -O2 -o "$out/lib$name.so" "$dir/$name.c"
    x86_64-w64-mingw32-gcc -shared -Wall -Wextra -O2 -o "$out/win64/$name.dll" "$dir/$name.c"
done
