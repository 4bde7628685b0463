#!/bin/bash
# Builds HilfeStarten and runs the exe as a user does, each outcome from a fresh folder of its own.
cd "$(dirname "$0")/.." && dotnet build -c Release -nologo -v q || exit 1
export PATH="$PWD/stubs:$HOME/.dotnet/tools:$PATH"
passed=0 failed=0

ordner() # a fresh folder named $1 with the built exe and, with $2 given, the agent stand-in
{
    d=$(mktemp -d)/$1 && mkdir "$d" && cp bin/Release/net48/HilfeStarten.exe $2 "$d"
}

starte() # runs the exe from another folder; with $1 given, waits for the box and dismisses it
{
    (cd / && exec timeout 30 mono "$d/HilfeStarten.exe") &
    box=0
    [ -z "$1" ] || timeout 20 xdotool search --sync --name "RenveTo Hilfe" key Return 2>/dev/null || box=1
    wait $!; code=$?
}

ergebnis() # $1: the test's name; $2: 0 when it passed
{
    if [ "$2" = 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1 (exit $code)"; fi
}

ordner "mit Leerzeichen" stubs/WelmeLio-Agent.ps1
starte
for i in $(seq 100); do [ -s "$d/WelmeLio-Agent.log" ] && break; sleep 0.2; done
[ $code = 0 ] && grep -qxF "Gestartet in $d" "$d/WelmeLio-Agent.log"
ergebnis "Hilfe startet" $?

ordner eins
starte box
[ $code = 1 ] && [ $box = 0 ]
ergebnis "nicht eingerichtet" $?

ordner zwei stubs/WelmeLio-Agent.ps1
PATH=/usr/bin:/bin starte box
[ $code = 2 ] && [ $box = 0 ]
ergebnis "Start fehlgeschlagen" $?

echo "$passed passed, $failed failed"
[ $failed = 0 ]
