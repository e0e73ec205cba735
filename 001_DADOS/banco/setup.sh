#!/usr/bin/env bash
# Installs MariaDB where it is missing, starts it, creates the database and its user, and loads
# schema.sql. The names below are those of the connection string in the README.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mariadbd >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start
fi

mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS prisional;
CREATE USER IF NOT EXISTS 'prisional'@'localhost' IDENTIFIED BY 'prisional';
GRANT ALL PRIVILEGES ON prisional.* TO 'prisional'@'localhost';
SQL

mariadb prisional < schema.sql
