#!/usr/bin/env bash
# Stand-in für die Datenbankserver, die hier nicht zu haben sind (SQL Server, SQL Anywhere):
# installiert PostgreSQL, unixODBC und den PostgreSQL-ODBC-Treiber aus Debians Paketen, startet
# PostgreSQL, legt Datenbank und Anmelderolle mit Passwort an, lädt beispiel/daten.sql und trägt
# bei unixODBC die DSNs des Beispiels und einen Treiber "SQL Server" (der PostgreSQL-Treiber) ein.
# Darf mehrfach laufen. Braucht root.
set -e
cd "$(dirname "$0")/.."

if ! dpkg -s postgresql unixodbc odbc-postgresql >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql unixodbc odbc-postgresql >/dev/null
fi

read -r version cluster _ < <(pg_lsclusters -h | head -n 1)
pg_ctlcluster "$version" "$cluster" status >/dev/null || pg_ctlcluster "$version" "$cluster" start

runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'mivivik') THEN
        CREATE ROLE mivivik LOGIN PASSWORD 'Geheim-2026';
    END IF;
END $$;
SELECT 'CREATE DATABASE mivivik OWNER mivivik'
WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'mivivik') \gexec
SQL

PGPASSWORD='Geheim-2026' PGOPTIONS='-c client_min_messages=warning' psql -q -v ON_ERROR_STOP=1 -h localhost -U mivivik -d mivivik -f beispiel/daten.sql

treiber=$(dpkg -L odbc-postgresql | grep '/psqlodbcw\.so$' | head -n 1)
printf '[SQL Server]\nDescription=PostgreSQL ODBC\nDriver=%s\n' "$treiber" | odbcinst -i -d -r >/dev/null
for dsn in MIVIVIK_Odbc MIVIVIK_Odbc64 MIVIVIK_Sybase; do
    printf '[%s]\nDriver=SQL Server\nServername=localhost\nPort=5432\nDatabase=mivivik\n' "$dsn" \
        | odbcinst -i -s -l -r >/dev/null
done
