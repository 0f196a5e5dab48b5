#!/usr/bin/env bash
# Installs, starts everything on a fresh state, runs the tests, stops, and keeps the tests' exit code.
root=$(cd "$(dirname "$0")/.." && pwd)
"$root/scripts/install.sh" || exit 1
"$root/scripts/start.sh" --fresh || { "$root/scripts/stop.sh"; exit 1; }
. "$root/scripts/settings"
GARNODEX_URL="http://127.0.0.1:$WEB_PORT" dotnet test "$root/tests/"
code=$?
"$root/scripts/stop.sh"
exit $code
