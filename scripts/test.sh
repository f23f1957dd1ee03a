#!/usr/bin/env bash
# Builds everything and runs the tests against MariaDB.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/database.sh
dotnet test Enterprise.slnx
