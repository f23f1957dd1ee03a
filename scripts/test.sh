#!/usr/bin/env bash
# Builds everything, serves the site (scripts/start.sh, which also makes sure MariaDB is up with the
# schema) and runs the tests: the libraries against MariaDB, the site over HTTP.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/start.sh
dotnet test Enterprise.slnx --no-build
