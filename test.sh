#!/bin/bash
# Builds the solution and runs every test under Mono.
set -e
cd "$(dirname "$0")"
dotnet build MileLio.sln
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/MileLio.Tests/bin/Debug/net48/MileLio.Tests.dll
