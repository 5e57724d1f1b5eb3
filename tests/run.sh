#!/usr/bin/env bash
# One test a job: runs the built exe as a user would, from a folder whose path holds a space.
# Needs a display: run it under xvfb-run -a.
set -u
cd "$(dirname "$0")/.."
exe="Lanceur Cendrelune.exe"
passed=0 failed=0
check() {
  if [ "$2" = 0 ]; then passed=$((passed + 1)); echo "ok: $1"; else failed=$((failed + 1)); echo "FAIL: $1"; fi
}
# lay: a fresh folder with the built exe and the stand-ins named
lay() {
  d=$(mktemp -d)/"dossier Cendrelune"
  mkdir -p "$d" && cp build/* "$d" && for f in "$@"; do cp -r "stubs/$f" "$d"; done
}
# box: starts the exe, closes its box titled Cendrelune; true when there was one and it returned 1
box() {
  timeout 60 mono "$d/$exe" & pid=$!
  w=$(timeout 30 xdotool search --sync --name '^Cendrelune$') || { kill $pid; wait $pid; return 1; }
  xdotool key --window "$w" Return 2>/dev/null
  wait $pid; [ $? = 1 ]
}

lay python lanceur
out=$(cd / && timeout 30 mono "$d/$exe")
[ $? = 0 ] && [ "$out" = "lanceur: $d/lanceur/lanceur_cendrelune.py isolated 1 dont_write_bytecode 1 cwd $d" ]
check "starts the stand-in Python on the script with -I -B, in the exe's folder" $?

for f in python lanceur; do
  lay $f; box; check "box and 1 when only $f is there" $?
done

lay python lanceur; chmod -x "$d/python/python.exe"; box
check "box and 1 when the start is refused" $?

echo "$passed passed, $failed failed"
[ $failed = 0 ]
