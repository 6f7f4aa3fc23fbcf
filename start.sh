#!/usr/bin/env bash
# Starts FileImport or Reports under Mono: ./start.sh FileImport, ./start.sh Reports PORTFOLIO [COMPANY TYPE].
# Prepares the data folder (CommonApplicationData/Company/Product, /usr/share under Mono), the
# database from CSDataLib/db/schema.sql and settings.ini when they are absent.
set -e
here=$(cd "$(dirname "$0")" && pwd)
product="${DATA_ROOT:-/usr/share}/Financial Statements/Statement Analyzer"
mkdir -p "$product/data"
[ -f "$product/data/statements.db" ] || sqlite3 "$product/data/statements.db" < "$here/CSDataLib/db/schema.sql"
[ -f "$product/settings.ini" ] || cp "$here/CSDataLib/db/settings.ini" "$product/settings.ini"
program="$1"
shift
exec env MONO_IOMAP=all mono "$here/$program/bin/Debug/net48/$program.exe" "$@"
