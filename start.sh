#!/usr/bin/env bash
# Starts/stops the web application here: PostgreSQL and the SQL Server stand-in (the repository), the Active Directory
# stand-in (slapd, 127.0.0.1:389),
# fastcgi-mono-server4 over the web root (127.0.0.1:9000) and nginx in front of it (127.0.0.1:8080).
# Also the mail server (Debian's aiosmtpd, keeping what it receives in obj/start/mail) on 127.0.0.1:2525 and
# the update site's stand-in (stubs/UpdateSite). Usage (as root): start.sh start|stop, or start.sh services (the
# mail server, the FTP server and the update site alone, as the tests use them). Pids, nginx config and logs: obj/start/ (git-ignored).
# EXPORTER2_WEBROOT serves another folder (no build then); EXPORTER2_HTTP_PORT, EXPORTER2_FASTCGI_PORT and
# EXPORTER2_SMTP_PORT move the ports (defaults 8080, 9000 and 2525).
# The FTP server of the LP FTP steps (Debian python3-pyftpdlib) listens on 127.0.0.1:EXPORTER2_FTP_PORT (default 2121),
# account exporter/exporter, folder obj/start/ftp/ (written by upload steps, read by download steps).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")" && pwd)"
APPDIR="$ROOT/013_eXPorter2WebApplication"
WEBROOT="$(cd "${EXPORTER2_WEBROOT:-$APPDIR}" && pwd)"
RUN="$ROOT/obj/start"
HTTP_PORT="${EXPORTER2_HTTP_PORT:-8080}"; FASTCGI_PORT="${EXPORTER2_FASTCGI_PORT:-9000}"; SMTP_PORT="${EXPORTER2_SMTP_PORT:-2525}"; FTP_PORT="${EXPORTER2_FTP_PORT:-2121}"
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
  for p in nginx-light mono-fastcgi-server4 postgresql mono-complete libgdiplus python3-aiosmtpd ca-certificates-mono python3-pyftpdlib; do
    dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p")
  done
  if [ ${#missing[@]} -gt 0 ]; then
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
  fi
}

build() { # the web application's bin/ (csproj output path) when it is missing or older than the sources
  [ "$WEBROOT" = "$APPDIR" ] || return 0
  local dll="$APPDIR/bin/eXPorter2WebApplication.dll"
  if [ ! -f "$dll" ] || [ ! -f "$APPDIR/bin/eXPorter2Scheduler32.exe" ] || [ ! -f "$APPDIR/bin/eXPorter2Loader.exe" ] || [ -n "$(find "$ROOT" -path "$ROOT/obj" -prune -o \( -name '*.cs' -o -name '*.csproj' \) -newer "$dll" -print -quit)" ]; then
    echo "building the web application"
    { dotnet build "$APPDIR" -nologo -v q && # the install wizard writes the scheduler's configs next to its exes in bin/
      dotnet build "$ROOT/021_eXPorter2Scheduler" -nologo -v q "-p:OutputPath=$APPDIR/bin/" &&
      # a schedule's task starts bin\eXPorter2Loader.exe, which starts the scheduler beside it (README: Scheduler and loader)
      dotnet build "$ROOT/008_eXPorter2SchedulerLoader" -nologo -v q "-p:OutputPath=$APPDIR/bin/"; } >"$RUN/build.log" 2>&1 \
      || { grep -E " error " "$RUN/build.log" | sed -E 's/\[\/.*//' | sort -u | head -20 >&2; echo "build failed: $RUN/build.log" >&2; exit 1; }
    cp "$APPDIR/bin/eXPorter2Scheduler.exe" "$APPDIR/bin/eXPorter2Scheduler32.exe"
    chmod +x "$APPDIR/bin/eXPorter2Scheduler.exe" "$APPDIR/bin/eXPorter2Scheduler32.exe"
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

fastcgi_host() { # Debian's fastcgi-mono-server4 with a config of its own beside it: Mono's OleDb (not implemented) throws from the
  # finalizer of every OleDbConnection it was asked to make (Access exports, OleDb drivers), which would end the process; the
  # runtime's legacy unhandled-exception policy keeps it serving, as on .NET where OleDb exists
  cp /usr/lib/mono/4.5/fastcgi-mono-server4.exe "$RUN/"
  printf '<?xml version="1.0" encoding="utf-8"?>\n<configuration>\n  <dllmap dll="fpm_helper" target="libfpm_helper.so"/>\n  <runtime><legacyUnhandledExceptionPolicy enabled="true"/></runtime>\n</configuration>\n' >"$RUN/fastcgi-mono-server4.exe.config"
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

mail_server() { # aiosmtpd as Debian ships it: each mail received on 127.0.0.1:$SMTP_PORT becomes a file of the Maildir $RUN/mail
  running mail && return 0
  mkdir -p "$RUN/mail/tmp" "$RUN/mail/new" "$RUN/mail/cur"
  (exec nohup /usr/bin/python3 -m aiosmtpd -n -l "127.0.0.1:$SMTP_PORT" -c aiosmtpd.handlers.Mailbox "$RUN/mail" >>"$RUN/mail.log" 2>&1 </dev/null) &
  echo $! >"$RUN/mail.pid"
}

ftp_server() { # pyftpdlib as Debian ships it: account exporter/exporter, folder $RUN/ftp, on 127.0.0.1:$FTP_PORT
  running ftp && return 0
  mkdir -p "$RUN/ftp"
  (exec nohup /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$FTP_PORT" -w -d "$RUN/ftp" -u exporter -P exporter \
    >>"$RUN/ftp.log" 2>&1 </dev/null) &
  echo $! >"$RUN/ftp.pid"
}

update_site() { # stubs/UpdateSite: the update site's two names on 127.0.0.1, HTTPS with a certificate of a local CA the machine and Mono trust
  local keys=/var/lib/exporter2-update-site names="updates.example files-mirror.example" n
  for n in $names; do grep -qE "^127\.0\.0\.1[[:space:]]+$n\$" /etc/hosts || echo "127.0.0.1 $n" >>/etc/hosts; done
  if [ ! -f "$keys/site.crt" ]; then
    mkdir -p "$keys"
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=eXPorter2 update site stand-in CA" \
      -keyout "$keys/ca.key" -out "$keys/ca.crt" 2>/dev/null
    openssl req -newkey rsa:2048 -nodes -subj "/CN=updates.example" -keyout "$keys/site.key" -out "$keys/site.csr" 2>/dev/null
    printf 'subjectAltName=DNS:updates.example,DNS:files-mirror.example\n' >"$keys/san.ext"
    openssl x509 -req -in "$keys/site.csr" -CA "$keys/ca.crt" -CAkey "$keys/ca.key" -CAcreateserial -days 3650 \
      -extfile "$keys/san.ext" -out "$keys/site.crt" 2>/dev/null
    cp "$keys/ca.crt" /usr/local/share/ca-certificates/exporter2-update-site-ca.crt
    update-ca-certificates >/dev/null 2>&1
    cert-sync --quiet /etc/ssl/certs/ca-certificates.crt >/dev/null
  fi
  curl -sf -o /dev/null -m 5 https://updates.example/eXPorter_latest/autoupdate.txt && return 0
  mkdir -p "$RUN/update-site"
  cat >"$RUN/update-site/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/update-site.pid;
error_log $RUN/update-site/error.log;
events { worker_connections 64; }
http {
  access_log $RUN/update-site/access.log;
  client_body_temp_path $RUN/update-site/body;
  server {
    listen 127.0.0.1:443 ssl;
    server_name $names;
    ssl_certificate $keys/site.crt;
    ssl_certificate_key $keys/site.key;
    root $ROOT/stubs/UpdateSite/www;
    default_type text/plain;
  }
}
CONF
  nginx -p "$RUN/update-site" -e "$RUN/update-site/error.log" -c "$RUN/update-site/nginx.conf"
}

case "${1:-}" in
  services)
    mkdir -p "$RUN"
    packages
    mail_server
    ftp_server
    update_site
    echo "mail server on 127.0.0.1:$SMTP_PORT (mail in $RUN/mail), FTP server on 127.0.0.1:$FTP_PORT (folder $RUN/ftp), update site on https://updates.example/" ;;
  start)
    mkdir -p "$RUN"
    packages
    # Mono's ASP.NET watches the web root with inotify: several applications on one machine outgrow the default 128
    [ "$(cat /proc/sys/fs/inotify/max_user_instances)" -ge 1024 ] || sysctl -qw fs.inotify.max_user_instances=1024
    mail_server
    ftp_server
    update_site
    "$ROOT/stubs/SqlServer/run.sh" start
    "$ROOT/stubs/ActiveDirectory/run.sh" start
    build
    mono_gac
    if ! running fastcgi; then
      fastcgi_host
      (cd "$WEBROOT" && exec nohup mono "$RUN/fastcgi-mono-server4.exe" "/applications=/:$WEBROOT/" /socket=tcp:127.0.0.1:$FASTCGI_PORT \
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
    stop_one mail
    stop_one update-site
    stop_one ftp
    "$ROOT/stubs/SqlServer/run.sh" stop
    "$ROOT/stubs/ActiveDirectory/run.sh" stop
    echo "web application stopped" ;;
  *) echo "usage: $0 start|stop|services" >&2; exit 2 ;;
esac
