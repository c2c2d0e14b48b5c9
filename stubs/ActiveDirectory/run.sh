#!/bin/bash
# Stand-in for Active Directory used only on this platform: starts/stops a served LDAP directory (Debian slapd) with
# AD's user and group classes (ad.schema) and the domain corp.local (seed.ldif), behind logon.py, which takes AD's
# logon names in binds; both on 127.0.0.1 only (as root).
# Usage: run.sh start|stop|status|reset (reset: stop, drop the database, start again from seed.ldif).
# Settings: ADSTANDIN_PORT (the directory's port, default 389), ADSTANDIN_SLAPD_PORT (slapd's own, default 3890).
# Database, config, pids and logs: stubs/ActiveDirectory/logs/ (git-ignored).
set -e
DIR="$(cd "$(dirname "$0")" && pwd)"
LOGS="$DIR/logs"; DATA="$LOGS/data"; CONF="$LOGS/slapd.conf"; PIDF="$LOGS/slapd.pid"; LOG="$LOGS/slapd.log"
PORT="${ADSTANDIN_PORT:-389}"; SLAPD_PORT="${ADSTANDIN_SLAPD_PORT:-3890}"; FRONT_PIDF="$LOGS/logon.pid"
ADMIN_DN="CN=Administrator,CN=Users,DC=corp,DC=local"; ADMIN_PW="Admin#2024"
running() { [ -f "$PIDF" ] && kill -0 "$(cat "$PIDF" 2>/dev/null)" 2>/dev/null; }
front_running() { [ -f "$FRONT_PIDF" ] && kill -0 "$(cat "$FRONT_PIDF")" 2>/dev/null; }
answers() { ldapsearch -x -H "ldap://127.0.0.1:$PORT" -D "$ADMIN_DN" -w "$ADMIN_PW" -b "DC=corp,DC=local" -s base >/dev/null 2>&1; }

packages() {
  if ! command -v slapd >/dev/null || ! command -v ldapsearch >/dev/null; then
    echo "slapd slapd/no_configuration boolean true" | debconf-set-selections
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq slapd ldap-utils >/dev/null
    service slapd stop >/dev/null 2>&1 || true # Debian's own directory: not this one
  fi
}

conf() { # anonymous binds only authenticate (as AD refuses anonymous searches); bound accounts read. Idle connections
  # are closed after 2 s (AD after 15 min): Mono's LDAP client leaves some open (after a failed bind, for one), and
  # their reader threads end the web server when the application restarts with them open.
  cat >"$CONF" <<CONF
idletimeout 2
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
include $DIR/ad.schema
modulepath /usr/lib/ldap
moduleload back_mdb
pidfile $PIDF
access to attrs=userPassword by self write by anonymous auth by * none
access to * by users read by * none
database mdb
suffix "DC=corp,DC=local"
rootdn "$ADMIN_DN"
rootpw $ADMIN_PW
directory $DATA
index objectClass,sAMAccountName eq
CONF
}

start() {
  mkdir -p "$DATA"
  if running; then echo "AD stand-in already running (pid $(cat "$PIDF"))"; return 0; fi
  packages
  if answers; then echo "AD stand-in already served on 127.0.0.1:$PORT (by another checkout)"; return 0; fi
  conf
  [ -f "$DATA/data.mdb" ] || slapadd -q -f "$CONF" -l "$DIR/seed.ldif"
  setsid nohup slapd -f "$CONF" -h "ldap://127.0.0.1:$SLAPD_PORT/" -d stats >>"$LOG" 2>&1 </dev/null &
  setsid nohup python3 "$DIR/logon.py" "$PORT" "$SLAPD_PORT" "$ADMIN_DN" "$ADMIN_PW" "DC=corp,DC=local" >>"$LOGS/logon.log" 2>&1 </dev/null &
  echo $! >"$FRONT_PIDF"
  for _ in $(seq 40); do
    if answers; then
      echo "AD stand-in on ldap://127.0.0.1:$PORT/DC=corp,DC=local (slapd pid $(cat "$PIDF" 2>/dev/null) on $SLAPD_PORT, logs in $LOGS)"; return 0
    fi
    sleep 0.25
  done
  echo "AD stand-in did not start; see $LOG" >&2; tail -20 "$LOG" >&2; exit 1
}

stop() {
  front_running && kill "$(cat "$FRONT_PIDF")"
  if running; then
    kill "$(cat "$PIDF")"
    for _ in $(seq 40); do running || break; sleep 0.25; done
    running && kill -9 "$(cat "$PIDF" 2>/dev/null)"
  fi
  rm -f "$PIDF" "$FRONT_PIDF"; echo "AD stand-in stopped"
}

case "$1" in
  start) start ;;
  stop) stop ;;
  reset) stop; rm -rf "$DATA"; start ;;
  status) if running; then echo "running (pid $(cat "$PIDF"))"; else echo "stopped"; exit 1; fi ;;
  *) echo "usage: $0 start|stop|status|reset" >&2; exit 2 ;;
esac
