#!/usr/bin/env bash
# Installs and starts the data-source hosts the driver tests use (PostgreSQL, MariaDB, unixODBC
# DSNs). Settings come from the same environment variables the tests read, with the same defaults.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
PG_USER=${EXPORTER2_PG_USER:-exporter2}; PG_PASSWORD=${EXPORTER2_PG_PASSWORD:-exporter2}; PG_DB=${EXPORTER2_PG_DATABASE:-exporter2_test}
MY_USER=${EXPORTER2_MYSQL_USER:-exporter2}; MY_PASSWORD=${EXPORTER2_MYSQL_PASSWORD:-exporter2}; MY_DB=${EXPORTER2_MYSQL_DATABASE:-exporter2_test}
apt-get install -y -qq postgresql mariadb-server unixodbc odbc-postgresql odbc-mariadb libsqliteodbc >/dev/null

# PostgreSQL on 127.0.0.1:5432
pg_lsclusters -h | grep -q online || pg_ctlcluster "$(pg_lsclusters -h | awk 'NR==1{print $1}')" main start
su postgres -c "psql -qtAc \"SELECT 1 FROM pg_roles WHERE rolname='$PG_USER'\"" | grep -q 1 \
  || su postgres -c "psql -qc \"CREATE ROLE $PG_USER LOGIN PASSWORD '$PG_PASSWORD'\""
su postgres -c "psql -qtAc \"SELECT 1 FROM pg_database WHERE datname='$PG_DB'\"" | grep -q 1 \
  || su postgres -c "psql -qc \"CREATE DATABASE $PG_DB OWNER $PG_USER\""

# MariaDB on 127.0.0.1:3306
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS \`$MY_DB\`; CREATE USER IF NOT EXISTS '$MY_USER'@'127.0.0.1' IDENTIFIED BY '$MY_PASSWORD'; CREATE USER IF NOT EXISTS '$MY_USER'@'localhost' IDENTIFIED BY '$MY_PASSWORD'; GRANT ALL ON \`$MY_DB\`.* TO '$MY_USER'@'127.0.0.1'; GRANT ALL ON \`$MY_DB\`.* TO '$MY_USER'@'localhost'; FLUSH PRIVILEGES;"

# System DSNs standing in for the hosts: MySQL driver over MariaDB's ODBC driver, the ODBC-based
# drivers (AS400Dsn, AS400 through ADODB) over PostgreSQL's ODBC driver, and the sample data source below.
# The ODBC administrator's stand-in enters each in odbc.ini and in the registry, where the application lists them.
: >/etc/odbc.ini
DSN="$(dirname "$0")/../stubs/odbcad/dsn.sh"
"$DSN" add exporter2_mysql "MariaDB Unicode" SERVER=127.0.0.1 PORT=3306 DATABASE="$MY_DB" >/dev/null
"$DSN" add exporter2_odbc "PostgreSQL Unicode" Servername=127.0.0.1 Port=5432 Database="$PG_DB" >/dev/null

# Sample data source (two related tables) that a user trying dictionaries and reports and the tests share.
SAMPLE_DB=${EXPORTER2_SAMPLE_DATABASE:-exporter2_sample}
su postgres -c "psql -qtAc \"SELECT 1 FROM pg_database WHERE datname='$SAMPLE_DB'\"" | grep -q 1 \
  || su postgres -c "psql -qc \"CREATE DATABASE $SAMPLE_DB OWNER $PG_USER\""
PGOPTIONS=--client-min-messages=warning PGPASSWORD="$PG_PASSWORD" psql -q -h 127.0.0.1 -U "$PG_USER" -d "$SAMPLE_DB" -f "$(dirname "$0")/sample.sql" >/dev/null
"$DSN" add exporter2_sample "PostgreSQL Unicode" Servername=127.0.0.1 Port=5432 Database="$SAMPLE_DB" >/dev/null
