# Sourced by test.sh and start.sh with a database name: installs PostgreSQL from Debian's packages if
# missing, starts it, makes the role and that database, loads the schema, starts the MES stand-in
# (stubs/Mes) in the background on 127.0.0.1:8099, and exports the settings that point the server at
# both. MES_PID is set when this call started the stand-in.
DB_NAME=$1
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)

if ! command -v pg_lsclusters >/dev/null || [ -z "$(pg_lsclusters -h 2>/dev/null)" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
read -r PG_VERSION PG_CLUSTER PG_PORT PG_STATUS _ < <(pg_lsclusters -h | head -n 1)
[ "$PG_STATUS" = online ] || pg_ctlcluster "$PG_VERSION" "$PG_CLUSTER" start
as_postgres() { runuser -u postgres -- psql -p "$PG_PORT" -v ON_ERROR_STOP=1 -qtA "$@"; }
[ -n "$(as_postgres -c "SELECT 1 FROM pg_roles WHERE rolname = 'wms'")" ] || as_postgres -c "CREATE ROLE wms LOGIN PASSWORD 'wms'"
[ -n "$(as_postgres -c "SELECT 1 FROM pg_database WHERE datname = '$DB_NAME'")" ] || as_postgres -c "CREATE DATABASE $DB_NAME OWNER wms"
PGPASSWORD=wms psql -h 127.0.0.1 -p "$PG_PORT" -U wms -d "$DB_NAME" -v ON_ERROR_STOP=1 -q -f "$ROOT/WmsMobileServe/db/schema.sql"

export DataBase__DbType=PostgreSQL
export DataBase__ConnectionString="Host=127.0.0.1;Port=$PG_PORT;Database=$DB_NAME;Username=wms;Password=wms"
export Mes__BaseUrl=http://127.0.0.1:8099
export Mes__PackStockIpPort=127.0.0.1:8099

mes_up() { (exec 3<>/dev/tcp/127.0.0.1/8099) 2>/dev/null; }
MES_PID=
if ! mes_up; then
    dotnet build "$ROOT/stubs/Mes/Mes.csproj" -nologo -v q >/dev/null || exit 1
    dotnet "$ROOT/stubs/Mes/bin/Debug/net10.0/Mes.dll" --BoxesFile "$ROOT/stubs/Mes/boxes.json" \
        >"$ROOT/stubs/Mes/bin/mes.log" 2>&1 </dev/null &
    MES_PID=$!
    for _ in $(seq 60); do mes_up && break; sleep 1; done
    mes_up || { echo "MES stand-in did not start: see stubs/Mes/bin/mes.log" >&2; exit 1; }
fi
