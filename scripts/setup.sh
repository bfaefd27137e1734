#!/usr/bin/env bash
# Installs what the build, the tests and the program need from Debian's packages,
# builds Program.sln and starts the stand-ins from stubs/ (each only once).
set -e
cd "$(dirname "$0")/.."
SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
need=""
for p in mono-complete xvfb mariadb-server fonts-nanum; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then
  $SUDO apt-get update
  DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y $need
fi

dotnet build Program.sln

# MariaDB for ValvoTix: database valvotix, user valvotix on 127.0.0.1 (App.config), tables from the schema file
if ! mysqladmin ping >/dev/null 2>&1 && ! $SUDO mysqladmin ping >/dev/null 2>&1; then
  $SUDO service mariadb start
fi
$SUDO mysql -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS valvotix CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'valvotix'@'127.0.0.1' IDENTIFIED BY 'valvotix';
CREATE USER IF NOT EXISTS 'valvotix'@'localhost' IDENTIFIED BY 'valvotix';
GRANT ALL ON valvotix.* TO 'valvotix'@'127.0.0.1';
GRANT ALL ON valvotix.* TO 'valvotix'@'localhost';
SQL
mysql -h127.0.0.1 -uvalvotix -pvalvotix valvotix < 002_ValvoTix/src/ValvoTix/Data/schema.sql

# stand-in for SQL Server's login (AutoService's server form): 127.0.0.1,14330 sa / Autoservice_1, database AutoService
if ! (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; then
  nohup mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe 14330 sa Autoservice_1 AutoService >/dev/null 2>&1 &
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
fi
