#!/bin/sh
# Database for the server stand-in: a private PostgreSQL cluster (default /tmp/tornevio-pg, port
# 5433, database tornevio, user postgres, trust auth on 127.0.0.1). Creates the cluster if missing,
# starts it, creates the database and loads 002_TORNEVIO/db/schema.sql + seed*.sql when it has no
# tables (FRESH=1 drops the database first). Safe to run again. Override with PGDATA, PGPORT, PGDATABASE.
set -e
PGDATA=${PGDATA:-/tmp/tornevio-pg}
PGPORT=${PGPORT:-5433}
DB=${PGDATABASE:-tornevio}
DBDIR=$(cd "$(dirname "$0")/../../002_TORNEVIO/db" && pwd)
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)

# initdb and pg_ctl refuse to run as root: run them as postgres then.
pg() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/sh -c "cd /tmp && $*"; else sh -c "$*"; fi; }

if [ ! -f "$PGDATA/PG_VERSION" ]; then
    mkdir -p "$PGDATA"
    [ "$(id -u)" = 0 ] && chown postgres "$PGDATA"
    pg "'$BIN/initdb' -D '$PGDATA' -U postgres -A trust -E UTF8 --locale=C" >/dev/null
fi
if ! pg "'$BIN/pg_ctl' -D '$PGDATA' status" >/dev/null 2>&1; then
    pg "'$BIN/pg_ctl' -D '$PGDATA' -w -l '$PGDATA/server.log' -o \"-p $PGPORT -k /tmp -c listen_addresses=127.0.0.1\" start" >/dev/null
fi

PSQL="psql -h 127.0.0.1 -p $PGPORT -U postgres -v ON_ERROR_STOP=1 -qtA"
[ -z "${FRESH:-}" ] || $PSQL -d postgres -c "drop database if exists $DB"
[ -n "$($PSQL -d postgres -c "select 1 from pg_database where datname='$DB'")" ] || $PSQL -d postgres -c "create database $DB"
if [ "$($PSQL -d "$DB" -c "select count(*) from pg_tables where schemaname='public'")" = 0 ]; then
    PGCLIENTENCODING=UTF8 $PSQL -d "$DB" -1 -f "$DBDIR/schema.sql" $(for f in "$DBDIR"/seed*.sql; do printf ' -f %s' "$f"; done)
fi
echo "database $DB on 127.0.0.1:$PGPORT"
