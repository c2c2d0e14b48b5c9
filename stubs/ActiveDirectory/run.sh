#!/bin/bash
# Stand-in for Active Directory used only on this platform: starts/stops a served LDAP directory (Debian slapd) with
# AD's user and group classes (ad.schema) and the domain corp.local (seed.ldif), on 127.0.0.1 only (as root).
# Usage: run.sh start|stop|status|reset (reset: stop, drop the database, start again from seed.ldif).
# Settings: ADSTANDIN_PORT (default 389). Database, config, pid and log: stubs/ActiveDirectory/logs/ (git-ignored).
set -e
DIR="$(cd "$(dirname "$0")" && pwd)"
LOGS="$DIR/logs"; DATA="$LOGS/data"; CONF="$LOGS/slapd.conf"; PIDF="$LOGS/slapd.pid"; LOG="$LOGS/slapd.log"
PORT="${ADSTANDIN_PORT:-389}"
ADMIN_DN="CN=Administrator,CN=Users,DC=corp,DC=local"; ADMIN_PW="Admin#2024"
running() { [ -f "$PIDF" ] && kill -0 "$(cat "$PIDF")" 2>/dev/null; }
answers() { ldapsearch -x -H "ldap://127.0.0.1:$PORT" -D "$ADMIN_DN" -w "$ADMIN_PW" -b "DC=corp,DC=local" -s base >/dev/null 2>&1; }

packages() {
  if ! command -v slapd >/dev/null || ! command -v ldapsearch >/dev/null; then
    echo "slapd slapd/no_configuration boolean true" | debconf-set-selections
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq slapd ldap-utils >/dev/null
    service slapd stop >/dev/null 2>&1 || true # Debian's own directory: not this one
  fi
}

conf() { # anonymous binds only authenticate (as AD refuses anonymous searches); bound accounts read
  cat >"$CONF" <<CONF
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
  setsid nohup slapd -f "$CONF" -h "ldap://127.0.0.1:$PORT/" -d stats >>"$LOG" 2>&1 </dev/null &
  for _ in $(seq 40); do
    if answers; then
      echo "AD stand-in (slapd) on ldap://127.0.0.1:$PORT/DC=corp,DC=local (pid $(cat "$PIDF"), log $LOG)"; return 0
    fi
    sleep 0.25
  done
  echo "AD stand-in did not start; see $LOG" >&2; tail -20 "$LOG" >&2; exit 1
}

stop() {
  if running; then
    kill "$(cat "$PIDF")"
    for _ in $(seq 40); do running || break; sleep 0.25; done
    running && kill -9 "$(cat "$PIDF")"
  fi
  rm -f "$PIDF"; echo "AD stand-in stopped"
}

case "$1" in
  start) start ;;
  stop) stop ;;
  reset) stop; rm -rf "$DATA"; start ;;
  status) if running; then echo "running (pid $(cat "$PIDF"))"; else echo "stopped"; exit 1; fi ;;
  *) echo "usage: $0 start|stop|status|reset" >&2; exit 2 ;;
esac
