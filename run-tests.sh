#!/usr/bin/env bash
# Builds everything and runs all tests. The DataHandler tests need the local PostgreSQL that the
# agent's appsettings.json names, so this installs it where missing (as root), starts it, and makes
# its role and database.
set -euo pipefail
cd "$(dirname "$0")"

if [ -z "$(pg_lsclusters --no-header 2>/dev/null)" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
read -r version cluster _ < <(pg_lsclusters --no-header | head -n 1)
pg_ctlcluster "$version" "$cluster" start 2>/dev/null || true
for _ in $(seq 30); do pg_isready -q -h localhost && break; sleep 1; done

as_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -tA "$@"; }
if [ "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = 'streamsync'")" != 1 ]; then
    as_postgres -c "CREATE ROLE streamsync LOGIN PASSWORD 'streamsync'"
fi
if [ "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = 'streamsync'")" != 1 ]; then
    as_postgres -c "CREATE DATABASE streamsync OWNER streamsync"
fi

dotnet build StreamSync360.slnx
dotnet test StreamSync360.slnx --no-build
