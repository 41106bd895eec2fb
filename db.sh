#!/usr/bin/env bash
# The database the App.config files name: PostgreSQL on 127.0.0.1:5432, database "Inventory",
# made from the DAL's script (004_InventoryDAL/Database/Inventory.sql) when it is first started.
#   bash db.sh start [extra.sql ...]   start the server (creating the cluster and database if missing)
#   bash db.sh stop                    stop it
# The cluster lives in $INVENTORY_PGDATA (default /tmp/inventory-pgdata); PostgreSQL runs as the system user postgres.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
data=${INVENTORY_PGDATA:-/tmp/inventory-pgdata}
bin=$(dirname "$(readlink -f "$(command -v pg_ctl || echo /usr/local/bin/pg_ctl)")")
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
psql_db() { psql -h 127.0.0.1 -p 5432 -U postgres -v ON_ERROR_STOP=1 -q "$@"; }

case "${1:-}" in
start)
    shift
    if [ "$(id -u)" = 0 ] && ! id -u postgres >/dev/null 2>&1; then useradd -r -m postgres; fi
    if [ ! -f "$data/PG_VERSION" ]; then
        mkdir -p "$data" && { [ "$(id -u)" != 0 ] || chown postgres "$data"; }
        as_pg "$bin/initdb" -D "$data" -U postgres --auth=trust -E UTF8 >/dev/null
    fi
    as_pg "$bin/pg_ctl" -D "$data" -l "$data/server.log" -w -o "-h 127.0.0.1 -p 5432 -k /tmp" start >/dev/null
    if [ -z "$(psql_db -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'Inventory'")" ]; then
        psql_db -d postgres -c 'CREATE DATABASE "Inventory"'
        psql_db -d Inventory -f "$here/004_InventoryDAL/Database/Inventory.sql"
    fi
    for f in "$@"; do psql_db -d Inventory -f "$f"; done
    ;;
stop)
    as_pg "$bin/pg_ctl" -D "$data" -w stop >/dev/null
    ;;
*)
    echo "usage: bash db.sh start [extra.sql ...] | stop" >&2; exit 2
    ;;
esac
