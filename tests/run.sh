#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb.
# Ends with the line "N passed, N failed"; exits non-zero when a test fails.
set -eu
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
# the browser stand-in reaches only this machine
export WEBVIEW2_ADDITIONAL_BROWSER_ARGUMENTS='--host-resolver-rules="MAP * ~NOTFOUND, EXCLUDE 127.0.0.1"'
dotnet build tests/TestScrapingLauncher.Tests.csproj -c Debug -nologo -v q
# the runner goes next to the tests, so that the program's data files (Dati/) sit beside the executable
cp -n ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.{console.exe,console.exe.config,runner.*.dll} tests/bin/Debug/net48/
runner=tests/bin/Debug/net48/xunit.console.exe
log=$(mktemp)
set +e
timeout 1200 xvfb-run -a mono "$runner" tests/bin/Debug/net48/TestScrapingLauncher.Tests.dll -noshadow -parallel none 2>&1 | tee "$log"
set -e
summary=$(grep -E "Total: [0-9]+" "$log" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
[ -n "$total" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ]
