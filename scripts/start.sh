#!/usr/bin/env bash
# Builds and starts the whole on 127.0.0.1: MariaDB (private data dir, JewelPOS loaded when new),
# the SQL Server stand-in, and the site (fastcgi-mono-server4 behind nginx).
# --fresh starts from a new, empty state.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
. "$root/scripts/settings"
run="$root/.run"
[ "$1" = "--fresh" ] && { "$root/scripts/stop.sh" >/dev/null 2>&1 || true; rm -rf "$run"; }
mkdir -p "$run/zoneinfo" "$run/nginx"
# Retail saves item images under src/Upload/ (not in git) and does not make the folder itself.
mkdir -p "$root/src/Upload"

dotnet build "$root/src/Garnodex.csproj" -nologo -v q
dotnet build "$root/stubs/SqlServerStandIn/SqlServerStandIn.csproj" -c Release -nologo -v q

# MariaDB on a private data dir; the schema is loaded when the data dir is new.
db="$run/mariadb"
new=0
if [ ! -d "$db/data" ]; then
  mkdir -p "$db"
  mariadb-install-db --no-defaults --user=root --datadir="$db/data" --auth-root-authentication-method=normal >"$db/install.log" 2>&1
  new=1
fi
nohup mariadbd --no-defaults --user=root --datadir="$db/data" --socket="$db/sock" --pid-file="$db/mariadbd.pid" \
  --port=$MARIADB_PORT --bind-address=127.0.0.1 --lower_case_table_names=1 --skip-log-bin --default-time-zone=+05:00 >"$db/mariadbd.log" 2>&1 &
echo $! >"$run/mariadbd.pid"
for i in $(seq 1 60); do mariadb-admin --no-defaults --socket="$db/sock" -uroot ping >/dev/null 2>&1 && break; sleep 1; done
[ $new = 1 ] && mariadb --no-defaults --socket="$db/sock" -uroot <"$root/database/JewelPOS.sql"

# The SQL Server stand-in, handing every call on to MariaDB.
nohup dotnet "$root/stubs/SqlServerStandIn/bin/Release/net10.0/SqlServerStandIn.dll" $SQLSTANDIN_PORT \
  "Server=127.0.0.1;Port=$MARIADB_PORT;User ID=root;Database=JewelPOS;AllowUserVariables=true;ConvertZeroDateTime=true" >"$run/standin.log" 2>&1 &
echo $! >"$run/standin.pid"
for i in $(seq 1 30); do grep -q listening "$run/standin.log" && break; sleep 1; done

# Mono finds "Pakistan Standard Time" through TZDIR; TZ runs the host in that zone, as MariaDB runs at +05:00,
# so that invoices are stamped and listed by the shop's date.
ln -sfn /usr/share/zoneinfo/Asia/Karachi "$run/zoneinfo/Pakistan Standard Time"
TZ="Pakistan Standard Time" TZDIR="$run/zoneinfo" nohup fastcgi-mono-server4 /applications=/:"$root/src" \
  /socket=tcp:127.0.0.1:$FASTCGI_PORT >"$run/fastcgi.log" 2>&1 &
echo $! >"$run/fastcgi.pid"

cat >"$run/nginx/nginx.conf" <<CONF
user root;
pid $run/nginx/nginx.pid;
error_log $run/nginx/error.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $run/nginx/body;
  fastcgi_temp_path $run/nginx/fastcgi;
  proxy_temp_path $run/nginx/proxy;
  server {
    listen 127.0.0.1:$WEB_PORT;
    root $root/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
    }
  }
}
CONF
nginx -c "$run/nginx/nginx.conf"

url="http://127.0.0.1:$WEB_PORT/view/login.aspx"
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "$url" || true)
  [ "$code" = 200 ] && break
  sleep 2
done
[ "$code" = 200 ] || { echo "the site did not answer at $url" >&2; exit 1; }
echo "Garnodex is running at $url"
