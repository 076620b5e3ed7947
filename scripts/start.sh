#!/usr/bin/env bash
# Starts PostgreSQL and the MES stand-in, then the server on port 19990 with the settings pointing at them.
set -e
source "$(dirname "$0")/services.sh" wms
trap '[ -z "$MES_PID" ] || kill "$MES_PID"' EXIT
cd "$ROOT/WmsMobileServe"
dotnet run
