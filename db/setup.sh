#!/usr/bin/env bash
# Starts the local MariaDB that stands in for SQL Server (when none answers on the port) and
# makes the program's database from schema/*.sql (in name order) and seed.sql.
#   db/setup.sh            start the server; create the database only when it does not exist
#   db/setup.sh --fresh    start the server; drop and create the database again
# Settings (environment): DRATAVIO_DB_PORT (3306), DRATAVIO_DB_DIR (data folder, default
# $HOME/.dratavio-db-PORT), DRATAVIO_DB_NAME (DratavioData).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
port=${DRATAVIO_DB_PORT:-3306}
dir=${DRATAVIO_DB_DIR:-$HOME/.dratavio-db-$port}
name=${DRATAVIO_DB_NAME:-DratavioData}
client() { mariadb --protocol=TCP -h 127.0.0.1 -P "$port" -u root "$@"; }

if ! client -e 'select 1' >/dev/null 2>&1; then
    if [ ! -d "$dir/mysql" ]; then
        mkdir -p "$dir"
        mariadb-install-db --datadir="$dir" --user=root --lower-case-table-names=1 \
            --auth-root-authentication-method=normal --skip-test-db >/dev/null
    fi
    mariadbd --no-defaults --datadir="$dir" --port="$port" --bind-address=127.0.0.1 \
        --socket="$dir/mysqld.sock" --pid-file="$dir/mysqld.pid" --user=root \
        --lower-case-table-names=1 --character-set-server=utf8mb4 \
        --collation-server=utf8mb4_general_ci --max-connections=500 >"$dir/server.log" 2>&1 &
    for _ in $(seq 1 60); do
        client -e 'select 1' >/dev/null 2>&1 && break
        sleep 0.5
    done
    client -e 'select 1' >/dev/null
fi

# The program's login: user sa, password as in GeneralClass, or as the settings screen's
# year-transfer connections (frmSettings) write it.
sa_auth="IDENTIFIED VIA mysql_native_password USING PASSWORD('YOUR_DB_PASSWORD') OR mysql_native_password USING PASSWORD('<password>')"
client -e "CREATE USER IF NOT EXISTS 'sa'@'%' IDENTIFIED BY 'YOUR_DB_PASSWORD';
           CREATE USER IF NOT EXISTS 'sa'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
           ALTER USER 'sa'@'%' $sa_auth;
           ALTER USER 'sa'@'localhost' $sa_auth;
           GRANT ALL PRIVILEGES ON *.* TO 'sa'@'%' WITH GRANT OPTION;
           GRANT ALL PRIVILEGES ON *.* TO 'sa'@'localhost' WITH GRANT OPTION;"

if [ "${1:-}" = "--fresh" ]; then
    client -e "DROP DATABASE IF EXISTS \`$name\`"
fi
if [ -z "$(client -N -e "SHOW DATABASES LIKE '$name'")" ]; then
    client -e "CREATE DATABASE \`$name\`"
    cat "$here"/schema/*.sql "$here/seed.sql" | client "$name"
fi

client -e "CREATE USER IF NOT EXISTS 'remote_user_f'@'%' IDENTIFIED BY 'YOUR_REMOTE_DB_PASSWORD';
           CREATE USER IF NOT EXISTS 'remote_user_f'@'localhost' IDENTIFIED BY 'YOUR_REMOTE_DB_PASSWORD';"
for f in "$here"/online/*.sql; do
    db=$(basename "$f" .sql)
    if [ "${1:-}" = "--fresh" ]; then
        client -e "DROP DATABASE IF EXISTS \`$db\`"
    fi
    if [ -z "$(client -N -e "SHOW DATABASES LIKE '$db'")" ]; then
        client -e "CREATE DATABASE \`$db\`"
        client "$db" <"$f"
    fi
    client -e "GRANT ALL PRIVILEGES ON \`$db\`.* TO 'remote_user_f'@'%';
               GRANT ALL PRIVILEGES ON \`$db\`.* TO 'remote_user_f'@'localhost';"
done
