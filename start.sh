#!/usr/bin/env bash
# Starts/stops the web application here: PostgreSQL and the SQL Server stand-in (the repository),
# fastcgi-mono-server4 over the web root (127.0.0.1:9000) and nginx in front of it (127.0.0.1:8080).
# Usage (as root): start.sh start|stop. Pids, nginx config and logs: obj/start/ (git-ignored).
# EXPORTER2_WEBROOT serves another folder (no build then); EXPORTER2_HTTP_PORT and EXPORTER2_FASTCGI_PORT
# move the two ports (defaults 8080 and 9000).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
APPDIR="$ROOT/013_eXPorter2WebApplication"
WEBROOT="$(cd "${EXPORTER2_WEBROOT:-$APPDIR}" && pwd)"
RUN="$ROOT/obj/start"
HTTP_PORT="${EXPORTER2_HTTP_PORT:-8080}"; FASTCGI_PORT="${EXPORTER2_FASTCGI_PORT:-9000}"
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1

running() { [ -f "$RUN/$1.pid" ] && kill -0 "$(cat "$RUN/$1.pid")" 2>/dev/null; }
stop_one() { # name
  if running "$1"; then
    kill "$(cat "$RUN/$1.pid")"
    for _ in $(seq 40); do running "$1" || break; sleep 0.25; done
    running "$1" && kill -9 "$(cat "$RUN/$1.pid")"
  fi
  rm -f "$RUN/$1.pid"
}

packages() {
  local missing=()
  for p in nginx-light mono-fastcgi-server4 postgresql mono-complete libgdiplus; do
    dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
  done
  if [ ${#missing[@]} -gt 0 ]; then
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
  fi
}

build() { # the web application's bin/ (csproj output path) when it is missing or older than the sources
  [ "$WEBROOT" = "$APPDIR" ] || return 0
  local dll="$APPDIR/bin/eXPorter2WebApplication.dll"
  if [ ! -f "$dll" ] || [ ! -f "$APPDIR/bin/eXPorter2Scheduler32.exe" ] || [ -n "$(find "$ROOT" -path "$ROOT/obj" -prune -o \( -name '*.cs' -o -name '*.csproj' \) -newer "$dll" -print -quit)" ]; then
    echo "building the web application"
    { dotnet build "$APPDIR" -nologo -v q && # the install wizard writes the scheduler's configs next to its exes in bin/
      dotnet build "$ROOT/021_eXPorter2Scheduler" -nologo -v q "-p:OutputPath=$APPDIR/bin/"; } >"$RUN/build.log" 2>&1 \
      || { grep -E " error " "$RUN/build.log" | sed -E 's/\[\/.*//' | sort -u | head -20 >&2; echo "build failed: $RUN/build.log" >&2; exit 1; }
    cp "$APPDIR/bin/eXPorter2Scheduler.exe" "$APPDIR/bin/eXPorter2Scheduler32.exe"
  fi
}

mono_gac() { # Mono's mscorlib holds Span and AsyncMethodBuilderAttribute, which these package assemblies hold too: Mono's
  # ASP.NET compiles App_GlobalResources against every bin/ assembly with /warnaserror (CS1685), so they load from Mono's GAC
  local a
  for a in System.Memory System.Threading.Tasks.Extensions; do
    [ -f "$WEBROOT/bin/$a.dll" ] || continue
    gacutil -i "$WEBROOT/bin/$a.dll" >/dev/null && rm "$WEBROOT/bin/$a.dll"
  done
}

nginx_conf() {
  mkdir -p "$RUN/nginx"
  cat >"$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/nginx/body;
  fastcgi_temp_path $RUN/nginx/fastcgi;
  proxy_temp_path $RUN/nginx/proxy;
  uwsgi_temp_path $RUN/nginx/uwsgi;
  scgi_temp_path $RUN/nginx/scgi;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:$HTTP_PORT;
    root $WEBROOT;
    location = / { return 302 /Login.aspx; }
    location / {
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
}

case "${1:-}" in
  start)
    mkdir -p "$RUN"
    packages
    "$ROOT/stubs/SqlServer/run.sh" start
    build
    mono_gac
    if ! running fastcgi; then
      (cd "$WEBROOT" && exec nohup fastcgi-mono-server4 "/applications=/:$WEBROOT/" /socket=tcp:127.0.0.1:$FASTCGI_PORT \
        "/logfile=$RUN/fastcgi.log" /loglevels=Standard >>"$RUN/fastcgi.out" 2>&1 </dev/null) &
      echo $! >"$RUN/fastcgi.pid"
    fi
    if ! running nginx; then
      nginx_conf
      nginx -p "$RUN" -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf"
    fi
    for _ in $(seq 240); do # the first request compiles the pages: allow a few minutes
      code="$(curl -s -o /dev/null -m 60 -w '%{http_code}' http://127.0.0.1:$HTTP_PORT/Login.aspx || true)"
      case "$code" in 2??|3??) echo "web application on http://127.0.0.1:$HTTP_PORT/ (HTTP $code; logs in $RUN)"; exit 0 ;; esac
      running fastcgi || break
      sleep 1
    done
    echo "http://127.0.0.1:$HTTP_PORT/ does not answer (last HTTP ${code:-none}); see $RUN/fastcgi.out" >&2; exit 1 ;;
  stop)
    stop_one nginx
    stop_one fastcgi
    "$ROOT/stubs/SqlServer/run.sh" stop
    echo "web application stopped" ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
