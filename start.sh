#!/usr/bin/env bash
# Starts SyroRex under Mono with its stand-ins (stubs/setup.sh), from the build output, where
# the program folder that the backup task forms name (C:\DRAMEVIA_Group\...) is laid out as
# its installer would lay it.
set -e
cd "$(dirname "$0")"
. stubs/setup.sh "$PWD/.state"
dotnet build -v q -nologo src/SyroRex.csproj
cd src/bin/Debug/net48
mkdir -p "C:/DRAMEVIA_Group/DRAMEVIA_All_In_One_Database_Tool/Command" "C:/DRAMEVIA_Group/DRAMEVIA_All_In_One_Database_Tool/Log"
exec mono SyroRex.exe
