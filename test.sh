#!/usr/bin/env bash
# Builds the solution and runs every test under Mono inside Xvfb.
# Ends with a plain "N passed, N failed" line; exits non-zero on a build or test failure.
# A run that hangs past 20 minutes gets SIGQUIT first, so Mono prints every thread's stack.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
[ -d /dev/snd ] || export ALSA_CONFIG_PATH="$PWD/alsa-null.conf"
dotnet build MDW.slnx -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
log=$(mktemp)
xvfb-run -a -s "-screen 0 1280x1024x24" timeout -s QUIT -k 30 1200 mono "$runner" build/Tests/Tests.dll -parallel none -noshadow "$@" 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
line=$(grep -E 'Total: [0-9]+' "$log" | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
rm -f "$log"
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
