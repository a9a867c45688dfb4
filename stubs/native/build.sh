#!/usr/bin/env bash
# Builds each native stand-in stubs/native/<name>.c into stubs/native/lib<name>.so.
set -euo pipefail
cd "$(dirname "$0")"
for c in *.c; do
  [ -e "$c" ] || continue
  gcc -shared -fPIC -O2 -o "lib${c%.c}.so" "$c"
done
