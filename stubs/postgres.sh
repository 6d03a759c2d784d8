#!/bin/bash
# Makes and starts a PostgreSQL cluster of its own on localhost:${PGPORT:-54320} (data in
# /tmp/dbanalyst-postgres, run as the postgres user) and loads the sample databases of
# stubs/snowflake/*.sql, one database a file. PostgreSQL is the Snowflake stand-in's back end.
set -e
export PGOPTIONS="-c client_min_messages=warning"
PORT=${PGPORT:-54320}
DATA=/tmp/dbanalyst-postgres
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
HERE=$(cd "$(dirname "$0")" && pwd)

as_postgres() {
    if [ "$(id -u)" = 0 ]; then su postgres -s /bin/sh -c "$1"; else sh -c "$1"; fi
}

if [ ! -f "$DATA/PG_VERSION" ]; then
    mkdir -p "$DATA"
    [ "$(id -u)" = 0 ] && chown postgres "$DATA"
    as_postgres "$BIN/initdb -D $DATA -A trust -U postgres" > /dev/null
fi
if ! as_postgres "$BIN/pg_ctl -D $DATA status" > /dev/null; then
    as_postgres "$BIN/pg_ctl -D $DATA -o '-p $PORT -k /tmp -c listen_addresses=localhost' -l $DATA.log -w start" > /dev/null
fi

for SQL in "$HERE"/snowflake/*.sql; do
    DB=$(basename "$SQL" .sql)
    psql -q -v ON_ERROR_STOP=1 -h localhost -p "$PORT" -U postgres -c "drop database if exists $DB" -c "create database $DB"
    psql -q -v ON_ERROR_STOP=1 -h localhost -p "$PORT" -U postgres -d "$DB" -f "$SQL"
done
echo "postgres listening on localhost:$PORT"
