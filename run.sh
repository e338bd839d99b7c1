#!/usr/bin/env bash
# Installs what is missing, starts MariaDB on a private data folder and the local stand-in server,
# builds, then runs the tests (./run.sh test) or the program (./run.sh start); stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
DB_PORT=3307
WEB_PORT=8765
DB_USER=Updater
DB_PASSWORD=reader-pass
MODE=${1:-test}
export MONO_IOMAP=all

missing=()
for package in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth mariadb-server; do
  dpkg -s "$package" >/dev/null 2>&1 || missing+=("$package")
done
if [ ${#missing[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi

pids=()
stop() {
  [ -S "$RUN/mysql.sock" ] && mariadb-admin --no-defaults -S "$RUN/mysql.sock" -uroot shutdown || true
  [ ${#pids[@]} -gt 0 ] && kill "${pids[@]}" 2>/dev/null || true
}
trap stop EXIT

mkdir -p "$RUN"
if [ ! -d "$RUN/mysql/mysql" ]; then
  mariadb-install-db --no-defaults --user=root --datadir="$RUN/mysql" --auth-root-authentication-method=normal >"$RUN/install-db.log"
fi
mariadbd --no-defaults --user=root --datadir="$RUN/mysql" --socket="$RUN/mysql.sock" --port=$DB_PORT \
  --bind-address=127.0.0.1 --pid-file="$RUN/mysql.pid" >"$RUN/mysql.log" 2>&1 &
pids+=($!)
python3 -m http.server $WEB_PORT --bind 127.0.0.1 --directory "$ROOT/stubs/www" >"$RUN/web.log" 2>&1 &
pids+=($!)
for _ in $(seq 60); do [ -S "$RUN/mysql.sock" ] && break; sleep 0.5; done

sql() { mariadb --no-defaults -S "$RUN/mysql.sock" -uroot "$@"; }
database=superticker
[ "$MODE" = test ] && database=superticker_test && sql -e "DROP DATABASE IF EXISTS $database"
sql -e "DROP USER IF EXISTS ''@'localhost', ''@'$(hostname)';
  CREATE DATABASE IF NOT EXISTS $database; CREATE USER IF NOT EXISTS '$DB_USER'@'%' IDENTIFIED BY '$DB_PASSWORD';
  GRANT ALL ON superticker.* TO '$DB_USER'@'%'; GRANT ALL ON superticker_test.* TO '$DB_USER'@'%';"
[ -n "$(sql -N -e "SHOW TABLES LIKE 'elc_event'" $database)" ] || sql $database <db/superticker.sql

# The program's settings point at the local stand-in server instead of the AP and download hosts.
local_settings() {
  sed -i "s#http://downloads.example#http://127.0.0.1:$WEB_PORT#; s#https://api.ap.org/v3#http://127.0.0.1:$WEB_PORT/v3#" "$1"
}

if [ "$MODE" = test ]; then
  dotnet build tests/dummyReader.Tests -c Release
  local_settings tests/dummyReader.Tests/bin/Release/net48/dummyReader.Tests.dll.config
  xvfb-run -a dotnet test tests/dummyReader.Tests -c Release --no-build | tee "$RUN/test.log"
  sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$RUN/test.log"
else
  dotnet build src -c Release
  local_settings src/bin/Release/net48/dummyReader.exe.config
  export PATH=$ROOT/stubs/shell:$PATH
  cd src/bin/Release/net48
  if [ -n "${DISPLAY:-}" ]; then mono dummyReader.exe; else xvfb-run -a mono dummyReader.exe; fi
fi
