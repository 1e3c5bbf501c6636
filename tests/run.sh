#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono; the results go to tests/TestResults/results.xml.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Zentevia.sln -c Debug -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mkdir -p tests/TestResults
export MONO_IOMAP=all
mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -xml tests/TestResults/results.xml "$@"
