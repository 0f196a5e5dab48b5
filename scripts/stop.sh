#!/usr/bin/env bash
# Stops what start.sh started, by pid.
root=$(cd "$(dirname "$0")/.." && pwd)
run="$root/.run"
for f in "$run/nginx/nginx.pid" "$run/fastcgi.pid" "$run/standin.pid" "$run/mariadbd.pid"; do
  [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null
  rm -f "$f"
done
# MariaDB ends after flushing its files; wait for it, so a fresh start can take the data dir.
for i in $(seq 1 30); do [ -e "$run/mariadb/mariadbd.pid" ] || break; sleep 1; done
exit 0
