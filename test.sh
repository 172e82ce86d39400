#!/bin/bash
# Builds the site and runs the tests; they start it themselves on a free port with a fresh database.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
dotnet build "$ROOT/src/zentatro.csproj" -nologo -v q
touch "$ROOT/src/bin/zentatro.dll"
dotnet test "$ROOT/tests/GcmTests.csproj" -nologo
