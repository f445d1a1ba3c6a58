#!/usr/bin/env bash
# Stand-in for Microsoft SQL Server: starts Debian's MariaDB (package mariadb-server) on 127.0.0.1:3306 with
# sql_mode=MSSQL, so the program's T-SQL with [bracketed] names runs, and creates the logins that the program's
# connection strings name, with the passwords they give. Idempotent: run it again at any time.
#
# Logins (user: passwords as the code gives them; rights):
#   CALLARELSoftwareWR  : <DB_WRITER_PASSWORD> (001 General), WRITER_PASSWORD (006), <SQL_WRITE_PASSWORD> (007);
#                         every right with grant option (creates, copies, restores and drops mandate databases).
#   CALLARELSoftwareRD  : <DB_READER_PASSWORD> (001 General), <SQL_READ_PASSWORD> (007); read only.
#   <db-user>           : <db-password> (007 mandate and user screens); every right.
#   YOUR_DB_USER        : YOUR_DB_PASSWORD (007 administrative tools drop databases, 005 integrity check); every right.
#   DB_USER_PLACEHOLDER : DB_PASSWORD_PLACEHOLDER (005 yearly closing reads the demo mandate); read only.
# "Integrated Security=True" (Windows authentication) becomes the operating-system user over the server's local
# socket (root's unix_socket login), which is the server's administrator, as the Windows account is on SQL Server.
set -euo pipefail

SUDO=""
if [ "$(id -u)" != "0" ]; then SUDO="sudo"; fi
SOCKET=/run/mysqld/mysqld.sock
DATADIR=/var/lib/mysql

admin() { $SUDO mariadb --protocol=socket -S "$SOCKET" -uroot "$@"; }
alive() { $SUDO mariadb-admin --protocol=socket -S "$SOCKET" -uroot ping >/dev/null 2>&1; }

if ! alive; then
    $SUDO install -d -o mysql -g mysql /run/mysqld
    if [ ! -d "$DATADIR/mysql" ]; then
        $SUDO mariadb-install-db --user=mysql --datadir="$DATADIR" >/dev/null
    fi
    $SUDO setsid mysqld_safe --datadir="$DATADIR" --socket="$SOCKET" --bind-address=127.0.0.1 --port=3306 \
        --sql-mode=MSSQL </dev/null >/dev/null 2>&1 &
    for _ in $(seq 60); do
        if alive; then break; fi
        sleep 1
    done
    alive || { echo "start.sh: MariaDB did not start" >&2; exit 1; }
fi

admin <<'SQL'
SET GLOBAL sql_mode = 'MSSQL';
CREATE USER IF NOT EXISTS 'CALLARELSoftwareWR'@'%';
ALTER USER 'CALLARELSoftwareWR'@'%' IDENTIFIED VIA mysql_native_password USING PASSWORD('<DB_WRITER_PASSWORD>')
    OR mysql_native_password USING PASSWORD('WRITER_PASSWORD') OR mysql_native_password USING PASSWORD('<SQL_WRITE_PASSWORD>');
GRANT ALL PRIVILEGES ON *.* TO 'CALLARELSoftwareWR'@'%' WITH GRANT OPTION;
CREATE USER IF NOT EXISTS 'CALLARELSoftwareRD'@'%';
ALTER USER 'CALLARELSoftwareRD'@'%' IDENTIFIED VIA mysql_native_password USING PASSWORD('<DB_READER_PASSWORD>')
    OR mysql_native_password USING PASSWORD('<SQL_READ_PASSWORD>');
GRANT SELECT, SHOW DATABASES ON *.* TO 'CALLARELSoftwareRD'@'%';
CREATE USER IF NOT EXISTS '<db-user>'@'%';
ALTER USER '<db-user>'@'%' IDENTIFIED BY '<db-password>';
GRANT ALL PRIVILEGES ON *.* TO '<db-user>'@'%' WITH GRANT OPTION;
CREATE USER IF NOT EXISTS 'YOUR_DB_USER'@'%';
ALTER USER 'YOUR_DB_USER'@'%' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT ALL PRIVILEGES ON *.* TO 'YOUR_DB_USER'@'%' WITH GRANT OPTION;
CREATE USER IF NOT EXISTS 'DB_USER_PLACEHOLDER'@'%';
ALTER USER 'DB_USER_PLACEHOLDER'@'%' IDENTIFIED BY 'DB_PASSWORD_PLACEHOLDER';
GRANT SELECT, SHOW DATABASES ON *.* TO 'DB_USER_PLACEHOLDER'@'%';
FLUSH PRIVILEGES;
SQL
echo "SQL Server stand-in (MariaDB) is running on 127.0.0.1:3306"
