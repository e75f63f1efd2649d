#!/usr/bin/env bash
# Starts the whole program on 127.0.0.1: the SQL Server stand-in (stubs/SqlServer), the ASP.NET host
# (fastcgi-mono-server4 serving src/) and nginx in front of it. The printers that the settings tables
# name are CUPS queues (./run.sh printer NAME adds one); cupsd is started when it is not running.
#   ./run.sh start   build, start everything on data/pos.db, print the service URL, run until Ctrl-C
#   ./run.sh test    build, start everything on a fresh database, run the tests in tests/, stop
#   ./run.sh printer NAME...   add CUPS queues for printers that the settings tables name
set -euo pipefail
export PATH="$PATH:/usr/sbin:/sbin"
ROOT=$(cd "$(dirname "$0")" && pwd)
MODE=${1:-start}
HTTP_PORT=${HTTP_PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
SQL_PORT=$(grep -o 'Data Source=127.0.0.1,[0-9]*' "$ROOT/src/Web.config" | cut -d, -f2)

for tool in dotnet mono fastcgi-mono-server4 nginx curl cupsd lpadmin; do
  command -v "$tool" >/dev/null || { echo "missing: $tool (see README for the packages)" >&2; exit 1; }
done
pgrep -x cupsd >/dev/null || cupsd
for _ in $(seq 1 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
if [ "$MODE" = printer ]; then
  shift
  for name in "$@"; do lpadmin -p "$name" -E -v file:///dev/null -P "$ROOT/stubs/Printers/Receipt.ppd" 2>/dev/null; done
  exit 0
fi

if [ "$MODE" = test ]; then DATA="$ROOT/data/test"; rm -rf "$DATA"; else DATA="$ROOT/data"; fi
mkdir -p "$DATA/spool" "$DATA/nginx"
export PRINT_SPOOL="$DATA/spool"

dotnet build "$ROOT/src/WebService1.csproj" -nologo -v q
dotnet build "$ROOT/stubs/SqlServer/SqlServer.csproj" -nologo -v q
STANDIN="$ROOT/stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll"
export RUN_SH="$ROOT/run.sh"
export POS_SQL="dotnet $STANDIN --database $DATA/pos.db --schema $ROOT/src/App_Data/Schema.sql"

PIDS=()
stop() { for pid in "${PIDS[@]}"; do kill "$pid" 2>/dev/null || true; done; nginx -c "$DATA/nginx/nginx.conf" -s stop 2>/dev/null || true; }
trap stop EXIT

$POS_SQL --port "$SQL_PORT" > "$DATA/sqlserver.log" 2>&1 &
PIDS+=($!)
MONO_ENV_OPTIONS=--debug fastcgi-mono-server4 /applications=/:"$ROOT/src/" /socket=tcp:127.0.0.1:$FCGI_PORT > "$DATA/fastcgi.log" 2>&1 &
PIDS+=($!)
cat > "$DATA/nginx/nginx.conf" <<CONF
worker_processes 1;
pid $DATA/nginx/nginx.pid;
error_log $DATA/nginx/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $DATA/nginx/body;
  fastcgi_temp_path $DATA/nginx/fastcgi;
  proxy_temp_path $DATA/nginx/proxy;
  uwsgi_temp_path $DATA/nginx/uwsgi;
  scgi_temp_path $DATA/nginx/scgi;
  server {
    listen 127.0.0.1:$HTTP_PORT;
    root $ROOT/src;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c "$DATA/nginx/nginx.conf"

export SERVICE_URL="http://127.0.0.1:$HTTP_PORT/Service1.asmx"
for _ in $(seq 1 120); do
  curl -sf -o /dev/null -m 30 "$SERVICE_URL?wsdl" && break
  sleep 1
done
curl -sf -o /dev/null -m 30 "$SERVICE_URL?wsdl" || { echo "the service did not start; see $DATA/*.log" >&2; exit 1; }
echo "Service: $SERVICE_URL"

if [ "$MODE" = test ]; then
  dotnet test "$ROOT/tests/Tests.csproj" -nologo
else
  wait
fi
