#!/usr/bin/env bash
# Installs Debian's MariaDB server where it is missing, starts it, and creates
# the database and user of appsettings.json where they are not there yet,
# and grants that user the tests' own database vcelarskyspolek_test.
set -e
if ! command -v mariadbd >/dev/null && [ ! -x /usr/sbin/mariadbd ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
  service mariadb start
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS vcelarskyspolek;
CREATE USER IF NOT EXISTS 'vcelar'@'localhost' IDENTIFIED BY 'vcelar';
GRANT ALL ON vcelarskyspolek.* TO 'vcelar'@'localhost';
GRANT ALL ON vcelarskyspolek_test.* TO 'vcelar'@'localhost';"
