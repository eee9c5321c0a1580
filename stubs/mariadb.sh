#!/usr/bin/env bash
# Stand-in for the report's SQL Server: starts Debian's MariaDB, makes the database qvl and its user qvl
# (password qvl) where they are missing, and loads the schema.
set -e
cd "$(dirname "$0")/.."
service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS qvl; CREATE USER IF NOT EXISTS qvl@localhost IDENTIFIED BY 'qvl'; GRANT ALL ON qvl.* TO qvl@localhost;"
mariadb qvl < db/QVLTemplateMapping.sql
