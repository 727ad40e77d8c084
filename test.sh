#!/usr/bin/env bash
# Builds the product, its examples and its tests, then runs the tests under Mono.
set -e
cd "$(dirname "$0")"
rm -f tests/results.xml
dotnet build tests/AlraLios.Tests.csproj -nologo -v q
for p in examples/*/*.csproj; do [ -e "$p" ] && dotnet build "$p" -nologo -v q; done
export MONO_IOMAP=all
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/AlraLios.Tests.dll -noshadow -parallel none -xml tests/results.xml
