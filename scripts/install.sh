#!/usr/bin/env bash
# Installs the Debian packages Garnodex needs; safe to run again.
set -e
need=()
for p in mono-devel mono-fastcgi-server4 nginx-light mariadb-server; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}"
fi
