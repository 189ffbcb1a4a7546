#!/usr/bin/env bash
# Builds every project and runs all tests under Xvfb; ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build EvmeFen.slnx -nologo -v q -clp:ErrorsOnly || exit 1
export LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export SystemRoot="$PWD/stubs/SystemRoot"
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -noappdomain "$@" 2>&1 | tee "$out"
status=${PIPESTATUS[0]}
total=$(sed -n 's/.*Total: \([0-9]*\).*/\1/p' "$out" | tail -1)
failed=$(sed -n 's/.*Failed: \([0-9]*\).*/\1/p' "$out" | tail -1)
errors=$(sed -n 's/.*Errors: \([0-9]*\).*/\1/p' "$out" | tail -1)
skipped=$(sed -n 's/.*Skipped: \([0-9]*\).*/\1/p' "$out" | tail -1)
rm -f "$out"
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit "$status"
