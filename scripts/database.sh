#!/usr/bin/env bash
# Starts MariaDB when it is not up, and loads database/Enterprise.sql when the database is missing
# (or always, with --reset).
set -euo pipefail
cd "$(dirname "$0")/.."
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null
fi
if [ "${1:-}" = "--reset" ] || ! mysql -e "USE enterprise" 2>/dev/null; then
    mysql < database/Enterprise.sql
    echo "database: enterprise loaded from database/Enterprise.sql"
fi
