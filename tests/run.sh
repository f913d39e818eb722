#!/usr/bin/env bash
# Builds the solution and runs every test under Mono with a virtual display.
# Prints "N passed, F failed" last and exits non-zero when a test failed or errored.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build TalnoNex.slnx -nologo -v q || exit 1
out=$(mktemp)
(cd tests/bin/Debug/net48 && xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe Tests.dll -noappdomain) 2>&1 | tee "$out"
code=${PIPESTATUS[0]}
line=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -1)
rm -f "$out"
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$code" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
