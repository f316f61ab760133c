#!/usr/bin/env bash
# Starts Choinka on this machine under Mono: "bash run.sh".
# Builds the program and the tests and runs the tests: "bash run.sh test".
set -eu
cd "$(dirname "$0")"
run_key=.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
display() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a "$@"; fi; }

if [ "${1:-}" = test ]; then
  dotnet build tests/Choinka.Tests.csproj -nologo -v quiet
  runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net452/xunit.console.exe
  # A fresh HOME: Mono keeps the registry and the user settings there.
  HOME=$(mktemp -d)
  export HOME
  mkdir -p "$HOME/$run_key"
  display mono "$runner" tests/bin/Debug/net48/Choinka.Tests.dll -parallel none
  exit
fi

dotnet build src/Choinka.csproj -nologo -v quiet
# Windows always has the Run key; Mono's registry has it only once it is created.
mkdir -p "$HOME/$run_key"
python3 stubs/serwer_aktualizacji.py 8765 &
server=$!
trap 'kill $server' EXIT
http_proxy=http://127.0.0.1:8765 display mono src/bin/Debug/net48/Choinka.exe
