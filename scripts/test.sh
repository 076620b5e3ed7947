#!/usr/bin/env bash
# Installs and starts what the tests need (PostgreSQL, the MES stand-in), then builds and runs the tests.
set -e
source "$(dirname "$0")/services.sh" wms_test
trap '[ -z "$MES_PID" ] || kill "$MES_PID"' EXIT
dotnet test "$ROOT/WmsMobileServe.slnx" -nologo
