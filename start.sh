#!/usr/bin/env bash
# Builds the editor and the converter stand-in, fills the working folder run/ (Databases/,
# Exports/, DatabaseXML.exe, and sample.cdb made from stubs/sample.xml when no .cdb is there)
# and starts the editor from it under Mono.
set -e
cd "$(dirname "$0")"
dotnet build src/WindowsApplication1.csproj -v q -nologo
dotnet build stubs/DatabaseXML/DatabaseXML.csproj -v q -nologo
mkdir -p run/Databases run/Exports
cp stubs/DatabaseXML/bin/Debug/net48/DatabaseXML.exe run/
cd run
if ! ls Databases/*.cdb > /dev/null 2>&1; then
  mono DatabaseXML.exe -input ../stubs/sample.xml -output Databases/sample.cdb -FromXML
fi
exec mono ../src/bin/Debug/net48/WindowsApplication1.exe
