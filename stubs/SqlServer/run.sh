#!/bin/bash
# Stand-in for SQL Server used only on this platform: starts/stops the TDS server over PostgreSQL (as root).
# Usage: run.sh start|stop|status. Settings: env SQLSTANDIN_* or stubs/SqlServer/standin.settings (KEY=VALUE).
set -e
DIR="$(cd "$(dirname "$0")" && pwd)"
LOGS="$DIR/logs"; PIDF="$LOGS/standin.pid"; LOG="$LOGS/standin.log"
SETTINGS="${SQLSTANDIN_SETTINGS:-$DIR/standin.settings}"
DLL="$DIR/bin/Release/net10.0/SqlServerStandIn.dll"
setting() { # env SQLSTANDIN_$1, else the settings file, else $2
  local v; v="$(printenv "SQLSTANDIN_$1" || true)"
  [ -z "$v" ] && [ -f "$SETTINGS" ] && v="$(grep -i "^$1=" "$SETTINGS" | tail -1 | cut -d= -f2- || true)"
  echo "${v:-$2}"
}
PORT="$(setting PORT 1433)"; PGPORT="$(setting PGPORT 5432)"; PGPW="$(setting PGPASSWORD postgres)"
running() { [ -f "$PIDF" ] && kill -0 "$(cat "$PIDF")" 2>/dev/null; }

start_postgres() {
  if ! pg_isready -q -h 127.0.0.1 -p "$PGPORT"; then
    if [ -z "$(pg_lsclusters -h 2>/dev/null)" ]; then
      pg_createcluster "$(ls /usr/lib/postgresql | sort -V | tail -1)" main >/dev/null
    fi
    service postgresql start >/dev/null 2>&1 || pg_lsclusters -h | while read -r ver name _; do pg_ctlcluster "$ver" "$name" start || true; done
    for _ in $(seq 60); do pg_isready -q -h 127.0.0.1 -p "$PGPORT" && break; sleep 0.5; done
  fi
  pg_isready -q -h 127.0.0.1 -p "$PGPORT" || { echo "PostgreSQL is not answering on 127.0.0.1:$PGPORT" >&2; exit 1; }
  # The stand-in logs in as the postgres superuser with a password (local socket: peer auth as root -> postgres).
  su postgres -c "psql -q -p $PGPORT -c \"ALTER USER postgres PASSWORD '${PGPW//\'/\'\'}'\"" >/dev/null
}

# Windows authentication (Integrated Security, which the installer uses) is Kerberos here: a realm of its own with
# its KDC on 127.0.0.1:88, the stand-in's service principal MSSQLSvc/localhost:PORT in a keytab, and a ticket for
# the local user (kinit from its keytab, so that the client's GSSAPI finds credentials).
REALM=STANDIN.LOCAL; KEYTAB="$LOGS/standin.keytab"
start_kerberos() {
  command -v krb5kdc >/dev/null || DEBIAN_FRONTEND=noninteractive apt-get install -y krb5-kdc krb5-admin-server krb5-user >/dev/null
  if ! grep -q "default_realm = $REALM" /etc/krb5.conf 2>/dev/null; then
    printf '[libdefaults]\n  default_realm = %s\n  dns_lookup_realm = false\n  dns_lookup_kdc = false\n  rdns = false\n  ticket_lifetime = 7d\n  renew_lifetime = 30d\n[realms]\n  %s = {\n    kdc = 127.0.0.1:88\n  }\n[domain_realm]\n  localhost = %s\n' \
      "$REALM" "$REALM" "$REALM" >/etc/krb5.conf
    printf '[kdcdefaults]\n  kdc_ports = 88\n[realms]\n  %s = {\n    database_name = /var/lib/krb5kdc/principal\n    key_stash_file = /etc/krb5kdc/stash\n    max_life = 7d\n    max_renewable_life = 30d\n  }\n' "$REALM" >/etc/krb5kdc/kdc.conf
  fi
  [ -f /var/lib/krb5kdc/principal ] || kdb5_util create -s -r "$REALM" -P "$(head -c 24 /dev/urandom | base64)" >/dev/null
  pidof krb5kdc >/dev/null || krb5kdc
  local user; user="$(id -un)"
  for p in "MSSQLSvc/localhost:$PORT" "$user"; do
    kadmin.local -q "getprinc $p" 2>/dev/null | grep -q "^Principal:" || kadmin.local -q "addprinc -randkey $p" >/dev/null
  done
  klist -k "$KEYTAB" 2>/dev/null | grep -q "MSSQLSvc/localhost:$PORT@" || kadmin.local -q "ktadd -k $KEYTAB MSSQLSvc/localhost:$PORT" >/dev/null
  [ -f "$LOGS/user.keytab" ] || kadmin.local -q "ktadd -k $LOGS/user.keytab $user" >/dev/null
  kinit -k -t "$LOGS/user.keytab" "$user"
}

build() {
  if [ ! -f "$DLL" ] || [ -n "$(find "$DIR" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$DLL")" ]; then
    dotnet build "$DIR" -c Release -nologo -v q >"$LOGS/build.log" 2>&1 || { cat "$LOGS/build.log" >&2; exit 1; }
  fi
}

case "$1" in
  start)
    mkdir -p "$LOGS"
    if running; then echo "SQL Server stand-in already running (pid $(cat "$PIDF"))"; exit 0; fi
    start_postgres
    start_kerberos || echo "Kerberos not set up: Windows authentication (Integrated Security) will be refused" >&2
    build
    KRB5_KTNAME="$KEYTAB" SQLSTANDIN_PGPASSWORD="$PGPW" nohup dotnet "$DLL" "$SETTINGS" >>"$LOG" 2>&1 </dev/null &
    echo $! >"$PIDF"
    for _ in $(seq 120); do
      if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then echo "SQL Server stand-in on 127.0.0.1:$PORT (pid $(cat "$PIDF"), log $LOG)"; exit 0; fi
      running || break; sleep 0.5
    done
    echo "SQL Server stand-in did not start; see $LOG" >&2; tail -20 "$LOG" >&2; exit 1 ;;
  stop)
    if running; then
      kill "$(cat "$PIDF")"
      for _ in $(seq 20); do running || break; sleep 0.25; done
      running && kill -9 "$(cat "$PIDF")"
    fi
    rm -f "$PIDF"; echo "SQL Server stand-in stopped" ;;
  status) if running; then echo "running (pid $(cat "$PIDF"))"; else echo "stopped"; exit 1; fi ;;
  *) echo "usage: $0 start|stop|status" >&2; exit 2 ;;
esac
