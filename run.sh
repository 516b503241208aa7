#!/usr/bin/env bash
# ./run.sh test   installs what is missing, builds, and runs the tests against the stand-ins
# ./run.sh start  builds and starts Quoted with MariaDB and the stand-in server
set -eu
cd "$(dirname "$0")"
command -v mono >/dev/null && command -v xvfb-run >/dev/null && command -v mariadb >/dev/null || {
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb mariadb-server
}
service mariadb start >/dev/null
mariadb < db/schema.sql
mariadb < db/demo.sql
dotnet build Quoted.sln
bin=src/Quoted/bin/Debug/net48
srv=stubs/RemoteServer/bin/Debug/net48
mkdir -p $srv/ver && cp $bin/Quoted.exe $srv/ver/belnoza_quoted.exe
up() { (exec 3<>/dev/tcp/127.0.0.1/8790) 2>/dev/null; }
if ! up; then
  (cd $srv && exec mono RemoteServer.exe) &
  trap 'kill $!' EXIT
  until up; do sleep 0.2; done
fi
# Xvfb resets when its last client leaves, and drops a client that connects meanwhile:
# Mono's WinForms connects again right after its first connection closes
xvfb() { xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" "$@"; }
case "${1:-}" in
  test) xvfb dotnet test Quoted.sln ;;
  start)
    # Mono names every other Mono process after its runtime; a runtime named Quoted lets
    # the program's one-copy check see a copy that is already running.
    cp -u "$(readlink -f "$(command -v mono)")" $bin/Quoted
    # the update dialog starts the downloaded build from the temp folder: it finds the
    # program's libraries here
    export MONO_PATH=$PWD/$bin
    cd $bin
    if [ -n "${DISPLAY:-}" ]; then ./Quoted Quoted.exe; else xvfb ./Quoted Quoted.exe; fi ;;
  *) echo "usage: $0 test|start" >&2; exit 2 ;;
esac
