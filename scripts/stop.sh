#!/usr/bin/env bash
# Stops what start.sh started, by pid.
root=$(cd "$(dirname "$0")/.." && pwd)
run="$root/.run"
for f in "$run/nginx/nginx.pid" "$run/fastcgi.pid"; do
  [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null
  rm -f "$f"
done
exit 0
