#!/usr/bin/env bash
# Stand-in for the product's SQL Server: starts Debian's MariaDB on 127.0.0.1 at its default port
# (3306) with its own data folder, and an account automess/automess that may create databases.
# Usage: stubs/db/start.sh [DBNAME]  - with DBNAME, also (re)creates that product database from
# stubs/db/schema.sql.
set -e
here=$(cd "$(dirname "$0")" && pwd)
data=${AUTOMESS_DB_DIR:-/tmp/automess-mariadb}
sock="$data/mysqld.sock"
sql() { mariadb --protocol=socket -S "$sock" -uroot "$@"; }

if ! mariadb-admin --protocol=socket -S "$sock" -uroot ping >/dev/null 2>&1; then
    if [ ! -d "$data/mysql" ]; then
        mkdir -p "$data"
        mariadb-install-db --user=root --datadir="$data" --auth-root-authentication-method=socket >/dev/null
    fi
    (mariadbd --user=root --datadir="$data" --socket="$sock" --bind-address=127.0.0.1 --port=3306 \
        --pid-file="$data/mysqld.pid" --log-error="$data/error.log" --skip-name-resolve >/dev/null 2>&1 &)
    for i in $(seq 1 60); do
        mariadb-admin --protocol=socket -S "$sock" -uroot ping >/dev/null 2>&1 && break
        sleep 0.5
    done
    sql -e "CREATE USER IF NOT EXISTS 'automess'@'%' IDENTIFIED BY 'automess'; GRANT ALL PRIVILEGES ON *.* TO 'automess'@'%'; FLUSH PRIVILEGES;"
fi

if [ -n "$1" ]; then
    sql -e "DROP DATABASE IF EXISTS \`$1\`; CREATE DATABASE \`$1\` CHARACTER SET utf8mb4;"
    sql "$1" < "$here/schema.sql"
fi
