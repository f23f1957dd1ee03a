#!/usr/bin/env bash
# Installs what building, testing and serving the site need (run as root): Mono to run the
# net48 assemblies, MariaDB in place of SQL Server, fastcgi-mono-server4 and nginx to host the site.
# The .NET SDK that builds the projects is expected on the PATH.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y mono-complete mariadb-server mono-fastcgi-server4 nginx-light curl
