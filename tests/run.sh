#!/bin/bash
# Builds the program and its tests, then runs the tests with xunit.console under Mono, in Xvfb when no display is set.
set -o pipefail
cd "$(dirname "$0")"
dotnet build SatChannelListEditor.Tests.csproj -c Release -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb=""; [ -n "$DISPLAY" ] || xvfb="xvfb-run -a"
export MONO_IOMAP=all
$xvfb timeout 1800 mono "$runner" bin/Release/net48/SatChannelListEditor.Tests.dll -noshadow -noappdomain -parallel none "$@" | tee /tmp/xunit-summary.txt
rc=$?
summary=$(grep -E "Total: [0-9]+" /tmp/xunit-summary.txt | tail -1)
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/'); failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
[ -n "$summary" ] && echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit $rc
