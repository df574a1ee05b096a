#!/usr/bin/env bash
# Stands in for the back end's database server: a local PostgreSQL with a fresh db_elvevan from src/db_ElvevanModel.sql.
set -e
dpkg -s postgresql >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql; }
pg_isready -q || rm -f /var/run/postgresql/.s.PGSQL.*.lock
pg_ctlcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main start 2>/dev/null || true
(cd / && su postgres -c "psql -q -c \"ALTER USER postgres PASSWORD 'postgres'\"")
export PGPASSWORD=postgres
psql -h localhost -U postgres -q -c "DROP DATABASE IF EXISTS db_elvevan WITH (FORCE)" -c "CREATE DATABASE db_elvevan"
psql -h localhost -U postgres -q -v ON_ERROR_STOP=1 -d db_elvevan -f "$(dirname "$0")/../src/db_ElvevanModel.sql"
