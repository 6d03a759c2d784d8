#!/bin/bash
# Builds dbAnalyst and the stand-ins, starts the SQL Server stand-in on localhost:14330 (sample
# databases sales_dev and sales_prod), PostgreSQL on localhost:54320 and the Snowflake relay in
# front of it on localhost:15432, then runs dbAnalyst; the stand-ins stop when it closes.
set -e
cd "$(dirname "$0")/.."
dotnet build -v q src/dbAnalyst.csproj
dotnet build -v q stubs/dbStandIns/dbStandIns.csproj
bash stubs/postgres.sh
mono stubs/dbStandIns/bin/Debug/net48/dbStandIns.exe sqlserver 14330 stubs/sqlserver &
SQLSERVER=$!
mono stubs/dbStandIns/bin/Debug/net48/dbStandIns.exe snowflake 15432 54320 &
SNOWFLAKE=$!
trap 'kill $SQLSERVER $SNOWFLAKE' EXIT
cd src/bin/Debug/net48
mono dbAnalyst.exe
